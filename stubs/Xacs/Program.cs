// Stand-in for the XACS message server: a console program that the clients of this program
// (XACC of 046 and the older ACC of 008) connect to. Usage: Xacs.exe <port>; the database it
// gives to the clients is read from Xacs.exe.config (DBAddress, DBPort, DBPath).
using System;
using System.Configuration;
using System.Threading;

namespace Xacs
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port;
            if (args.Length < 1 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("Usage: Xacs.exe <port>");
                return 2;
            }
            XacsServer server = new XacsServer(port,
                ConfigurationManager.AppSettings["DBAddress"] ?? "127.0.0.1",
                int.Parse(ConfigurationManager.AppSettings["DBPort"] ?? "3050"),
                ConfigurationManager.AppSettings["DBPath"] ?? string.Empty);
            server.Log = Console.Out;
            server.Start();
            Console.Out.WriteLine("XACS stand-in listening on 127.0.0.1:" + server.Port);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
