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

    [Fact]
    public void GameText_MissingKeyIsTheKey_AndFilterMasksListedWords()
    {
        Assert.Equal("no_such_key", GameText.GetStr("no_such_key"));
        Assert.Equal("第12关", GameText.Format("dog_guan_ka", 12));
        Assert.Equal("你是**吗", GameText.Instance.StrFilter("你是笨蛋吗"));
        Assert.Equal("##", GameText.Instance.StrFilter("笨蛋", '#'));
    }

    [Fact]
    public void RequestSignature_IsLowercaseMd5OfUtf8()
    {
        Assert.Equal("900150983cd24fb0d6963f7d28e17f72", TextUtils.MD5("abc"));
        Assert.Equal("名字", TextUtils.DeUnicode(TextUtils.GetUTF8("名字").ToString()));
    }
}
