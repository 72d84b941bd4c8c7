/// <summary>
/// String constants naming four windows, each value spelled the same as its field.
/// </summary>
public class UIWinNames
{
    public const string LevelCardWin = "LevelCardWin";
    public const string LevelCardDropOutWin = "LevelCardDropOutWin";
    public const string LevelSweepWin = "LevelSweepWin";
    public const string HomeShopWin = "HomeShopWin";
}
