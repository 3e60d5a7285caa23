// Stands in for the instrument's server (the robot's own web service, which cannot be had):
// serves the simulated machine on the shipped configuration until Ctrl+C.
// Usage: InstrumentHost.exe [host [httpPort [netTcpPort]]]  (defaults: 127.0.0.1, 64000, 64001)
using System;
using System.Globalization;
using System.Threading;

namespace InstrumentHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var hostName = args.Length > 0 ? args[0] : "127.0.0.1";
            var httpPort = args.Length > 1 ? int.Parse(args[1], CultureInfo.InvariantCulture) : -1;
            var netTcpPort = args.Length > 2 ? int.Parse(args[2], CultureInfo.InvariantCulture) : -1;

            var stopped = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) =>
            {
                e.Cancel = true;
                stopped.Set();
            };

            using (var server = new InstrumentServer())
            {
                server.Start(hostName, httpPort, netTcpPort);
                foreach (var endpoint in server.Endpoints)
                {
                    Console.WriteLine("Serving " + endpoint);
                }
                Console.WriteLine("Press Ctrl+C to stop.");
                stopped.WaitOne();
            }
            Console.WriteLine("Stopped.");
            return 0;
        }
    }
}
