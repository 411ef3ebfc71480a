// Stands in for the game's servers: the console program that runs the stand-in until "quit".
using System;
using System.IO;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        /// <summary>Argument: settings file (default settings.json beside the program). Console: "push COMMAND Type {json}", "quit".</summary>
        public static int Main(string[] args)
        {
            var path = args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "settings.json");
            var server = new StandIn();
            server.Start(Settings.Load(path));
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                var parts = line.Trim().Split(' ', 4, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 0) continue;
                try
                {
                    if (parts[0] == "quit") break;
                    if (parts[0] == "push" && parts.Length >= 2)
                        server.Push(parts[1], parts.Length > 2 ? parts[2] : null, parts.Length > 3 ? parts[3] : null);
                    else Console.WriteLine("usage: push COMMAND Type {json} | quit");
                }
                catch (Exception e) { Console.WriteLine("error: " + e.Message); }
            }
            // Without a console (stdin closed) it keeps serving until killed.
            if (line == null) Thread.Sleep(Timeout.Infinite);
            server.Stop();
            return 0;
        }
    }
}
