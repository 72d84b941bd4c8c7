// The Player's console: boots the game, then reads commands from standard input, one a line, while the
// frames run (end of input = quit).
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Player
{
    public static class Program
    {
        public static void Main()
        {
            Console.OutputEncoding = System.Text.Encoding.UTF8;
            // The servers this host plays against are the stand-ins on this machine, unless the setting names another.
            if (Environment.GetEnvironmentVariable("GAME_SERVER_HOST") == null) Environment.SetEnvironmentVariable("GAME_SERVER_HOST", "127.0.0.1");
            BlockingCollection<string> lines = new BlockingCollection<string>();
            Thread reader = new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null) lines.Add(line);
                lines.Add("quit");
            });
            reader.IsBackground = true;
            Host.Boot();
            reader.Start();
            while (!Host.Quit)
            {
                string line;
                if (!lines.TryTake(out line))
                {
                    Host.Frame();
                    continue;
                }
                if (Console.IsInputRedirected) Console.WriteLine("> " + line);
                string output = Host.Execute(line);
                if (output.Length > 0) Console.WriteLine(output);
            }
        }
    }
}
