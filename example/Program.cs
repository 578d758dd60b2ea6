// Does the till program's part (there is no COM here): creates each part's public classes and calls them.
// Usage: Example POS_ADDRESS AMOUNT, for instance: Example localhost:5100 250000
using System;
using USIP_DLLAM;

static class Program
{
    static void Main(string[] args)
    {
        IDalmeroUSIP pos = new DalmeroUSIP();
        Console.WriteLine("Connect: " + pos.Connect(args[0]) + " - " + pos.GetVerboseResult());
        Console.WriteLine("Purchase " + args[1] + ": " + pos.PurchaseTransaction(args[1]) + " - " + pos.GetVerboseResult());
        if (pos.GetReceiptFirstLine())
            do Console.WriteLine("  " + pos.GetReceiptCurrentLine()); while (pos.GetReceiptNextLine());
        pos.Disconnect();
    }
}
