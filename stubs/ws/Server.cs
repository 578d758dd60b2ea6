// Stand-in for the health insurer's SOAP web services (a server that can't be had): HTTPS on
// localhost, one address for every contract, dispatching on the SOAP Action. It runs the
// security-context exchange of WSHttpBinding (TransportWithMessageCredential, UserName) without
// checking signatures, and answers each operation from the request and the data it ships with
// (data.json).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace WsStandIn
{
    public class Fault : Exception
    {
        public Fault(string reason) : base(reason) { }
    }

    // One operation call: who made it (the user of its security context) and its parameters.
    public class Call
    {
        public string User;
        public XElement Request;
        public string this[string name] => Server.Value(Request, name);
    }

    public partial class Server
    {
        static readonly XNamespace S = "http://www.w3.org/2003/05/soap-envelope", A = "http://www.w3.org/2005/08/addressing",
            U = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd",
            O = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd",
            T = Trust, C = "http://schemas.xmlsoap.org/ws/2005/02/sc";
        const string Trust = "http://schemas.xmlsoap.org/ws/2005/02/trust";
        static readonly string Folder = AppContext.BaseDirectory;

        readonly IDictionary<string, string> users;                    // user name -> password
        readonly ConcurrentDictionary<string, string> contexts = new ConcurrentDictionary<string, string>(); // context -> user
        readonly Dictionary<string, Func<Call, IEnumerable<XElement>>> operations = new Dictionary<string, Func<Call, IEnumerable<XElement>>>();
        readonly JsonElement data = JsonDocument.Parse(File.ReadAllText(Path.Combine(Folder, "data.json"))).RootElement;
        int serial;
        WebApplication app;

        public Server(IDictionary<string, string> users)
        {
            this.users = users;
            AddSfr();
            AddHtm();
            AddLek();
            AddLks();
        }

        public void Start(int port)
        {
            var builder = WebApplication.CreateSlimBuilder();
            builder.Logging.ClearProviders();
            var certificate = X509Certificate2.CreateFromPemFile(Path.Combine(Folder, "localhost.pem"), Path.Combine(Folder, "localhost.key"));
            builder.WebHost.ConfigureKestrel(k => k.ListenLocalhost(port, l => l.UseHttps(certificate)));
            app = builder.Build();
            app.Run(Handle);
            app.StartAsync().Wait();
        }

        public void WaitForShutdown() { app.WaitForShutdown(); }

        int NextSerial() => Interlocked.Increment(ref serial);

        // The data contract members of an answer, in the order DataContractSerializer reads them.
        public static IEnumerable<XElement> Members(XNamespace ns, params (string Name, object Value)[] members)
        {
            return members.Where(m => m.Value != null).OrderBy(m => m.Name, StringComparer.Ordinal)
                .Select(m => new XElement(ns + m.Name, Text(m.Value)));
        }

        static object Text(object value)
        {
            switch (value)
            {
                case DateTime d: return d.ToString("yyyy-MM-ddTHH:mm:ss");
                case byte[] b: return Convert.ToBase64String(b);
                case bool b: return b ? "true" : "false";
                case JsonElement j: return j.ToString();
                case IEnumerable<XElement> e: return e;
                default: return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }

        // The named fields of a data record ("wire=field" where the contract names it otherwise).
        static (string, object)[] Pick(JsonElement record, params string[] names)
        {
            return names.Select(n =>
            {
                string[] parts = n.Split('=');
                return (parts[0], record.TryGetProperty(parts[parts.Length - 1], out JsonElement v) ? (object)v : null);
            }).ToArray();
        }

        public static string Value(XElement record, string name)
        {
            return (string)record.Elements().FirstOrDefault(e => e.Name.LocalName == name);
        }

        // The records of a list in the data that fit a condition.
        IEnumerable<JsonElement> Records(string list, Func<JsonElement, bool> fits)
        {
            return data.GetProperty(list).EnumerateArray().Where(fits).ToList();
        }

        static string Text(JsonElement record, string name) => record.GetProperty(name).ToString();

        JsonElement Person(string kennitala)
        {
            foreach (JsonElement p in data.GetProperty("persons").EnumerateArray())
                if (p.GetProperty("kennitala").GetString() == kennitala)
                    return p;
            throw new Fault("Kennitala " + kennitala + " finnst ekki í sjúkratryggingaskrá");
        }

        async Task Handle(HttpContext http)
        {
            // The request's Security header and its Timestamp are never read, so a message of any
            // age is answered; a WCF service rejects a message whose Timestamp lies outside its
            // allowed clock skew, which is five minutes by default.
            XElement envelope = XElement.Parse(await new StreamReader(http.Request.Body).ReadToEndAsync());
            XElement header = envelope.Element(S + "Header");
            string action = (string)header.Element(A + "Action");
            string replyAction;
            XElement content;
            try
            {
                (replyAction, content) = Dispatch(action, envelope);
            }
            catch (Fault f)
            {
                http.Response.StatusCode = 500;
                replyAction = "http://www.w3.org/2005/08/addressing/soap/fault";
                content = new XElement(S + "Fault",
                    new XElement(S + "Code", new XElement(S + "Value", "s:Sender")),
                    new XElement(S + "Reason", new XElement(S + "Text", new XAttribute(XNamespace.Xml + "lang", "is-IS"), f.Message)));
            }
            DateTime now = DateTime.UtcNow;
            var reply = new XElement(S + "Envelope", new XAttribute(XNamespace.Xmlns + "s", S), new XAttribute(XNamespace.Xmlns + "u", U),
                new XElement(S + "Header",
                    new XElement(A + "Action", new XAttribute(S + "mustUnderstand", 1), replyAction),
                    new XElement(A + "RelatesTo", (string)header.Element(A + "MessageID")),
                    new XElement(O + "Security", new XAttribute(S + "mustUnderstand", 1),
                        new XElement(U + "Timestamp", new XAttribute(U + "Id", "_0"), Lifetime(now, now.AddMinutes(5))))),
                new XElement(S + "Body", content));
            http.Response.ContentType = "application/soap+xml; charset=utf-8";
            await http.Response.WriteAsync(reply.ToString(SaveOptions.DisableFormatting));
        }

        static IEnumerable<XElement> Lifetime(DateTime created, DateTime expires)
        {
            yield return new XElement(U + "Created", created.ToString("yyyy-MM-ddTHH:mm:ss.fffZ"));
            yield return new XElement(U + "Expires", expires.ToString("yyyy-MM-ddTHH:mm:ss.fffZ"));
        }

        (string, XElement) Dispatch(string action, XElement envelope)
        {
            if (action == Trust + "/RST/SCT")
            {
                XElement token = envelope.Descendants(O + "UsernameToken").FirstOrDefault();
                string user = (string)token?.Element(O + "Username");
                if (user == null || !users.TryGetValue(user, out string password) || password != (string)token.Element(O + "Password"))
                    throw new Fault("Notandanafn eða lykilorð er rangt");
                string id = "urn:uuid:" + Guid.NewGuid();
                // A context stays in this map until a Cancel removes it or the process ends, and
                // the Lifetime sent with the token is never checked against it; a WCF service
                // stops accepting a security context once it has expired.
                contexts[id] = user;
                DateTime now = DateTime.UtcNow;
                return (Trust + "/RSTR/SCT", new XElement(T + "RequestSecurityTokenResponse",
                    new XElement(T + "TokenType", C.NamespaceName + "/sct"),
                    new XElement(T + "RequestedSecurityToken", new XElement(C + "SecurityContextToken",
                        new XAttribute(U + "Id", "uuid-" + Guid.NewGuid()), new XElement(C + "Identifier", id))),
                    new XElement(T + "RequestedProofToken", new XElement(T + "ComputedKey", Trust + "/CK/PSHA1")),
                    new XElement(T + "Entropy", new XElement(T + "BinarySecret", new XAttribute("Type", Trust + "/Nonce"),
                        Convert.ToBase64String(RandomNumberGenerator.GetBytes(32)))),
                    new XElement(T + "Lifetime", Lifetime(now, now.AddHours(15))),
                    new XElement(T + "KeySize", 256)));
            }
            string context = envelope.Descendants(C + "Identifier").Select(i => i.Value).FirstOrDefault();
            if (context == null || !contexts.TryGetValue(context, out string caller))
                throw new Fault("Öryggissamhengi ekki til");
            if (action == Trust + "/RST/SCT/Cancel")
            {
                contexts.TryRemove(context, out _);
                return (Trust + "/RSTR/SCT/Cancel", new XElement(T + "RequestSecurityTokenResponse", new XElement(T + "RequestedTokenCancelled")));
            }
            if (!operations.TryGetValue(action, out var operation))
                throw new Fault("Aðgerð ekki í boði: " + action);
            XElement request = envelope.Element(S + "Body").Elements().First();
            XNamespace ns = request.Name.Namespace;
            return (action + "Response", new XElement(ns + (request.Name.LocalName + "Response"),
                new XElement(ns + (request.Name.LocalName + "Result"), operation(new Call { User = caller, Request = request }))));
        }
    }
}
