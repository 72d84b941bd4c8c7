/*
 * Boots the host and checks the startup sequence: soon after boot VersionUpdate shows the loading
 * tip at 100, and a second later LoginWin has replaced it.
 */
using Player;
using Xunit;

public class StartTests
{
    [Fact]
    public void Start_ShowsConfigTipThenWaitingThenLoginWin()
    {
        Host.Boot();
        Host.Execute("wait 0.03");
        string first = Host.Execute("show");
        Assert.Contains("VersionUpdate", first);
        Assert.Contains(GameText.Format("initingLoadXml", "100"), first);

        Host.Execute("wait 1");
        string later = Host.Execute("show");
        Assert.DoesNotContain("VersionUpdate", later);
        Assert.Contains("LoginWin", later);
    }
}
