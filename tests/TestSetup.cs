using System;
using System.IO;
using System.Runtime.CompilerServices;
using Player;
using Xunit;

// The engine stand-in keeps one scene and one frame loop per process, as Unity does: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class TestSetup
{
    // Before any test touches HttpConfigMgr: its host is read once, and must be the loopback one, where the
    // tests start the server stand-in on the code's own ports.
    [ModuleInitializer]
    internal static void UseLoopbackServers() => Environment.SetEnvironmentVariable("GAME_SERVER_HOST", "127.0.0.1");
}

/// <summary>The game as a new player meets it: the server stand-in on the code's own ports, the Player's host.</summary>
static class TestGame
{
    public static GameServer.Server StartServer()
    {
        GameServer.Server server = new GameServer.Server(9500, 9503, 3999);
        server.Start();
        return server;
    }

    /// <summary>Boots the game and lets it run until LoginWin shows the default server of the list.</summary>
    public static void BootToLogin()
    {
        // Windows keep state in their controllers and the game's static event lists until closed (the chat window's
        // handler, the bottom bar's home/fight type), and one process boots the game many times here: close them all
        // first, as the game does at a battle's end.
        UI.Controller.UIManager.RemoveAllWinExpect("Loading");
        // What the game logs while it boots (a failed /serverlist.php, say) goes into the failure message.
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try
        {
            Host.Boot();
            for (float t = 0; t < 5f && !DefaultServerShown(); t += 0.1f) Host.Execute("wait 0.1");
        }
        finally { Console.SetOut(console); }
        Assert.True(DefaultServerShown(), "the screen:\n" + Host.Execute("show") + "\nthe log:\n" + log);
    }

    static bool DefaultServerShown() => Host.Find("LoginWin/Container/ServerName_Bg/ServerName")?.GetComponent<UILabel>().text == "一区 星辰";
}
