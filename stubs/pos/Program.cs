// Starts the payment-terminal stand-in. Settings:
//   --port N          listen on localhost port N (the library's Connect("localhost:N"))
//   --dial HOST:PORT  dial a library that listens (its Connect("Hlustun:PORT")) instead
//   --cv CONSTANT     the CV constant for the replies' Check (the library's default is 4444)
using System;
using System.Threading;

namespace PosStandIn
{
    static class Program
    {
        static void Main(string[] args)
        {
            var terminal = new Terminal();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--cv") terminal.CvConstant = args[i + 1];
                if (args[i] == "--port") Console.WriteLine("POS listening on port " + terminal.Listen(int.Parse(args[i + 1])));
                if (args[i] == "--dial")
                {
                    string[] address = args[i + 1].Split(':');
                    terminal.Dial(address[0], int.Parse(address[1]));
                }
            }
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
