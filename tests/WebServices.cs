using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

// The web-service stand-in, started once for all the tests on a free local port.
static class WebServices
{
    public const string User = "apotek", Password = "leyndo";
    public static readonly string Address;

    static WebServices()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        new WsStandIn.Server(new Dictionary<string, string> { [User] = Password }).Start(port);
        Address = "https://localhost:" + port + "/";
    }
}
