using System;
using System.Runtime.CompilerServices;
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
