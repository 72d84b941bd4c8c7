/// <summary>
/// What FamilyCreateWin is opened for: a new family, or the settings of the player's own family.
/// </summary>
public enum FamilyCreateType
{
    Create,
    Change,
}
