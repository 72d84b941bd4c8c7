/// <summary>
/// Holds window names as string constants in the nested UINames class. OfferRewardInfoWinMono
/// passes OfferRewardWin to UIManager.DestroyWin.
/// </summary>
public class EnumDef
{
    public class UINames
    {
        public const string MainWin = "MainWin";
        public const string OfflineRewardWin = "OfflineRewardWin";
        public const string OfferRewardWin = "OfferRewardWin";
        public const string OfferRewardInfoWin = "OfferRewardInfoWin";
        public const string PointGoldWin = "PointGoldWin";
        public const string ChangeIconWin = "ChangeIconWin";
    }
}
