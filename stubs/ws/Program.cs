// Starts the web-service stand-in. Settings:
//   --port N                 HTTPS on localhost port N (clients need SSL_CERT_FILE=<path of localhost.pem>)
//   --user NAME:PASSWORD     a user that may sign in (repeat for more)
using System;
using System.Collections.Generic;

namespace WsStandIn
{
    static class Program
    {
        static void Main(string[] args)
        {
            var users = new Dictionary<string, string>();
            int port = 0;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                if (args[i] == "--user") users[args[i + 1].Split(':')[0]] = args[i + 1].Substring(args[i + 1].IndexOf(':') + 1);
            }
            var server = new Server(users);
            server.Start(port);
            Console.WriteLine("Web services listening on https://localhost:" + port + "/");
            server.WaitForShutdown();
        }
    }
}
