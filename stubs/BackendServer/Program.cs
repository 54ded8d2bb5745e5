// Stand-in for the backend HTTP server: starts Server on 127.0.0.1 and runs until Enter (or until killed).
//   mono BackendServer.exe [port] [latest-version exe-download [991|992]]
// exe-download is an address, or a local file that the server then hands out as /files/<its name>.
using System;
using System.IO;
using System.Threading;

namespace BackendServer
{
    static class Program
    {
        static void Main(string[] args)
        {
            var server = new Server(args.Length > 0 ? int.Parse(args[0]) : 8750);
            if (args.Length > 2)
            {
                server.Backend.Latest = new VersionRecord
                {
                    Version = args[1],
                    ExeDownload = File.Exists(args[2]) ? server.Publish(args[2]) : args[2],
                    Status = args.Length > 3 ? args[3] : "992",
                };
            }
            server.Start();
            Console.WriteLine("BackendServer listening on " + server.Url + " (appSettings BackendServer); Enter stops it.");
            if (Console.ReadLine() == null)
            {
                Thread.Sleep(Timeout.Infinite);
            }
            server.Stop();
        }
    }
}
