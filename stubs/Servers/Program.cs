// Starts a stand-in server on this machine:
//   WelveLio.StandIns.exe licence <port>
//   WelveLio.StandIns.exe crm <port> <user name> <password>
using System;
using System.Threading;

namespace WelveLio.StandIns
{
    internal class Program
    {
        private static int Main(string[] args)
        {
            StandInServer server;
            if (args.Length == 2 && args[0] == "licence")
                server = new LicenseServer(int.Parse(args[1]));
            else if (args.Length == 4 && args[0] == "crm")
                server = new CrmServer(int.Parse(args[1]), args[2], args[3]);
            else
            {
                Console.Error.WriteLine("usage: WelveLio.StandIns.exe licence <port> | crm <port> <user name> <password>");
                return 2;
            }

            Console.WriteLine($"{server.GetType().Name} listening on port {server.Port}");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
