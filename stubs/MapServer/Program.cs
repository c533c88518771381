// Stand-in for the map servers the program calls (WMS, routing and geocoding): a console program.
// Usage: MapServer.exe <port> [<port> ...]; it answers on every port given (run.sh: 80 for
// http://mapa.example and http://geocoding.example, 8080 for http://mapa.miderio.example:8080,
// the host names mapped to 127.0.0.1), from the data beside it (MapServerData/).
using System;
using System.IO;
using System.Linq;
using System.Threading;

namespace MapServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 0;
            if (args.Length < 1 || !args.All(arg => int.TryParse(arg, out port) && port > 0))
            {
                Console.Error.WriteLine("Usage: MapServer.exe <port> [<port> ...]");
                return 2;
            }
            var server = new MapHttpServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MapServerData"), args.Select(int.Parse).ToArray());
            server.Log = Console.Out;
            server.Start();
            Console.Out.WriteLine("Map server stand-in listening on port(s) " + string.Join(", ", server.Ports));
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
