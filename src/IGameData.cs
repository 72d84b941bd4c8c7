/// <summary>
/// A holder of player data that can be emptied, e.g. on logout.
/// </summary>
public interface IGameData
{
}
