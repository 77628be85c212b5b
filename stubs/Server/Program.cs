// Stand-in trading servers, run as a program: settings come from server.settings beside the
// program (key=value lines), then from key=value arguments, e.g. login=11000 market=11001.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace StandInServer
{
    public static class Program
    {
        public static Dictionary<string, string> Defaults()
        {
            string home = AppDomain.CurrentDomain.BaseDirectory;
            return new Dictionary<string, string>
            {
                { "seed", Path.Combine(home, "seed") }, { "certificate", Path.Combine("run", "cert", "login-center.pfx") }, { "password", "stand-in" },
                { "login", "11000" }, { "market", "11001" }, { "transaction", "11002" }, { "feed", "11003" },
                { "ping", "5000" }, { "version", "1.0.0" }, { "mock", "false" }
            };
        }

        public static void Main(string[] args)
        {
            Dictionary<string, string> settings = Defaults();
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "server.settings");
            IEnumerable<string> lines = File.Exists(file) ? File.ReadAllLines(file) : new string[0];
            foreach (string[] pair in lines.Concat(args).Where(l => l.Contains("=") && !l.StartsWith("#")).Select(l => l.Split(new[] { '=' }, 2)))
            {
                settings[pair[0].Trim()] = pair[1].Trim();
            }
            StandIn servers = new StandIn();
            servers.Start(settings);
            Console.WriteLine("Stand-in servers on 127.0.0.1: login center {0} (TLS), market gateway {1}, transaction gateway {2}, index feed http://127.0.0.1:{3}/j.php",
                servers.LoginPort, servers.MarketPort, servers.TransactionPort, servers.FeedPort);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
