// Stand-in for the payment terminal (a device that can't be had). It speaks the terminal's
// key=value& protocol over TCP in ISO-8859-15, keeps the open batch of the transactions sent to it
// and computes every reply from the request and that batch. Cards are not read: CardType ED
// stands for a debit card read with PIN, any other for a credit card with signature.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace PosStandIn
{
    public class Terminal
    {
        class Transaction
        {
            public string MsgID, Type, CardName, CardNumber, AuthCode, PODSC, Date, Time;
            public long Amount;
            public bool Voided;
        }

        const string Merchant = "Apótek Stand-in\\Laugavegi 1\\Reykjavík\\IS-352-101";
        const string MerchantID = "123456712345678";
        const string StoreTerm = "00010002";
        const string Acquirer = "Stand-in";
        static readonly Encoding Latin9;
        static Terminal()
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            Latin9 = Encoding.GetEncoding("ISO-8859-15");
        }

        public string CvConstant = "4444";
        public string LastRequest = "";     // the last request other than a ping, as it reached the terminal
        public int MessagesDelivered;
        readonly List<Transaction> batch = new List<Transaction>();
        int batchId = 1, lastMsgId;
        string lastReply = "";
        TcpListener listener;

        public int Listen(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(() =>
            {
                try { while (true) { Socket s = listener.AcceptSocket(); new Thread(() => Serve(s)) { IsBackground = true }.Start(); } }
                catch (SocketException) { }
            }) { IsBackground = true }.Start();
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        public void Stop() { listener?.Stop(); }

        // For a library that listens (Connect("Hlustun:PORT")): dial it until it answers, then serve.
        public void Dial(string host, int port)
        {
            new Thread(() =>
            {
                for (int i = 0; i < 200; i++)
                {
                    Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    try { s.Connect(host, port); }
                    catch (SocketException) { s.Close(); Thread.Sleep(100); continue; }
                    Serve(s);
                    return;
                }
            }) { IsBackground = true }.Start();
        }

        void Serve(Socket s)
        {
            byte[] buffer = new byte[65536];
            try
            {
                int n;
                while ((n = s.Receive(buffer)) > 0)
                {
                    string text = Latin9.GetString(buffer, 0, n);
                    while (text.StartsWith("Message delivered"))
                    {
                        Interlocked.Increment(ref MessagesDelivered);
                        text = text.Substring("Message delivered".Length);
                    }
                    if (text.Length > 0)
                        s.Send(Latin9.GetBytes(Answer(text)));
                }
            }
            catch (SocketException) { }
            s.Close();
        }

        static Dictionary<string, string> Parse(string request)
        {
            var fields = new Dictionary<string, string>();
            foreach (string part in request.Split('&'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && !fields.ContainsKey(part.Substring(0, eq)))
                    fields[part.Substring(0, eq)] = part.Substring(eq + 1);
            }
            return fields;
        }

        static string Get(Dictionary<string, string> f, string key)
        {
            return f.TryGetValue(key, out string value) ? value : "";
        }

        public static string CV(string msgType, string amount, string constant, string random)
        {
            try
            {
                long first = long.Parse(int.Parse(msgType) + amount + random) % 99153;
                return (long.Parse(first + constant) % 8813).ToString();
            }
            catch (FormatException) { return "0"; }
            catch (OverflowException) { return "0"; }
        }

        public string Answer(string request)
        {
            lock (batch)
            {
                var f = Parse(request);
                string type = Get(f, "MsgType"), code = Get(f, "MsgCode");
                if (!(type == "0800" && code == "300"))
                {
                    LastRequest = request;
                    Console.WriteLine("POS < " + request);
                }
                string reply;
                if (type == "0800")
                {
                    switch (code)
                    {
                        case "300": return "MsgType=0810&MsgCode=300&ResponseText=Posi tilbúinn&";
                        case "100": reply = Totals(code, true); break;
                        case "400": reply = Totals(code, false); break;
                        case "402": return Log();
                        case "200":
                            return lastReply.Length > 0 ? "Duplicate&" + lastReply : "MsgType=0810&MsgCode=200&ResponseText=Engin færsla í posa&";
                        case "500":
                            Console.WriteLine("POS prints: " + Get(f, "MiscPrint"));
                            reply = "MsgType=0810&MsgCode=500&ResponseText=Prentað&"; break;
                        case "201": case "202": case "203":
                            Console.WriteLine("POS prints list " + code + " of " + batch.Count + " transactions");
                            reply = "MsgType=0810&MsgCode=" + code + "&ResponseText=Prentað&"; break;
                        default: reply = "MsgType=0810&MsgCode=" + code + "&ResponseText=VILLA - óþekkt MsgCode&"; break;
                    }
                    return reply + "Rand=" + Get(f, "Rand") + "&Check=" + CV("0810", "0000", CvConstant, Get(f, "Rand")) + "&";
                }
                if (new[] { "0100", "0101", "0102", "0103", "0200", "0400" }.Contains(type))
                    return lastReply = Amount(f);
                return "MsgType=0810&ResponseText=VILLA - óþekkt MsgType&";
            }
        }

        string Amount(Dictionary<string, string> f)
        {
            string type = Get(f, "MsgType");
            string replyType = (int.Parse(type) + 10).ToString("0000");
            long amount = long.Parse(Get(f, "TransAmount"));
            DateTime now = DateTime.Now;
            var t = new Transaction { MsgID = (++lastMsgId).ToString("000000"), Type = type, Amount = amount, Date = now.ToString("yyMMdd"), Time = now.ToString("HHmmss") };
            bool debit = Get(f, "CardType") == "ED";
            t.CardName = debit ? "DEBET" : "VISA";
            t.CardNumber = debit ? "************4321" : "************1234";
            t.PODSC = debit ? "51010511" : "51010510";
            string responseCode = "000", responseText = "Samþykkt", orig = "";
            if (type == "0400")
            {
                Transaction o = batch.Find(x => x.MsgID == Get(f, "MsgID") && !x.Voided && x.Type != "0400" && x.Type != "0401");
                if (o == null || !o.CardNumber.EndsWith(Get(f, "CardNumberShort")))
                {
                    responseCode = "100"; responseText = "EKKI HEIMILAD - færsla " + Get(f, "MsgID") + " ekki í bunka";
                }
                else if (o.Amount != amount)
                {
                    responseCode = "100"; responseText = "OGILD UPPHAED - færsla " + o.MsgID + " var " + o.Amount;
                }
                else
                {
                    o.Voided = true;
                    t.Type = o.Type == "0200" ? "0401" : "0400";
                    t.CardName = o.CardName; t.CardNumber = o.CardNumber; t.PODSC = o.PODSC;
                    orig = "&OrigMsgID=" + o.MsgID + "&OrigTranType=" + (o.Type == "0200" ? "ÓGILD ENDURGREIÐSLA" : "ÓGILD SALA");
                }
            }
            if (responseCode == "000")
            {
                t.AuthCode = "A" + t.MsgID.Substring(1);
                if (type != "0102")
                    batch.Add(t);
            }
            return "MsgType=" + replyType + "&MsgID=" + t.MsgID + "&TransAmount=" + amount + "&TransCurrency=352&CardName=" + t.CardName
                + "&CardNumber=" + t.CardNumber + "&TransDate=" + t.Date + "&TransTime=" + t.Time + "&PODSC=" + t.PODSC
                + "&FuncCode=200&AcquirerName=" + Acquirer + "&TransID=" + batchId + t.MsgID + "&AuthCode=" + t.AuthCode
                + "&ResponseCode=" + responseCode + "&ResponseText=" + responseText + "&TerminalID=T0000002&MerchantXID=1234567"
                + "&MerchantName=" + Merchant + "&StoreTerm=" + StoreTerm + "&SoftVers=SI-1.0&BatchID=" + batchId.ToString("000000")
                + "&AID=A0000000031010&Foreign=0" + orig + "&Rand=" + Get(f, "Rand")
                + "&Check=" + CV(replyType, Get(f, "TransAmount"), CvConstant, Get(f, "Rand")) + "&";
        }

        static string TypeName(string type)
        {
            switch (type)
            {
                case "0200": return "Endurgreiðsla";
                case "0400": return "Ógild sala";
                case "0401": return "Ógild endurgreiðsla";
                default: return "Sala";
            }
        }

        string Header(DateTime now, string date, string time)
        {
            return "&BatchID=" + batchId.ToString("000000") + "&MerchantID=" + MerchantID + "&StoreTerm=" + StoreTerm
                + "&MerchantName=" + Merchant + "&" + date + "=" + now.ToString("yyMMdd") + "&" + time + "=" + now.ToString("HHmmss") + "&";
        }

        string Totals(string code, bool close)
        {
            var list = new StringBuilder();
            foreach (var card in batch.GroupBy(t => t.CardName))
            {
                foreach (var kind in card.GroupBy(t => TypeName(t.Type)))
                    list.Append(card.Key + "/" + kind.Key + "/" + kind.Count() + "/" + kind.Sum(t => t.Amount) + "/");
                list.Append("Færsluhirðir:" + Acquirer + "//");
            }
            string reply = "MsgType=0810&MsgCode=" + code + (close ? "&ResponseText=Good file - bunki " + batchId + " sendur" : "")
                + Header(DateTime.Now, "TransDate", "TransTime") + "TotalList=" + list + "&";
            if (close)
            {
                batch.Clear();
                batchId++;
            }
            return reply;
        }

        string Log()
        {
            var records = new List<string> { "MsgType=0810&MsgCode=0402" + Header(DateTime.Now, "CurrDate", "CurrTime") };
            foreach (Transaction t in batch)
                records.Add("MsgCode=0402&TransType=" + t.Type + "&CardName=" + t.CardName + "&CardNumber=" + t.CardNumber
                    + "&MsgID=" + t.MsgID + "&TransAmount=" + t.Amount + "&TransDate=" + t.Date + "&TransTime=" + t.Time
                    + "&PODSC=" + t.PODSC + "&AcquirerName=" + Acquirer + "&AuthCode=" + t.AuthCode + "&");
            records.Add("MsgCode=0403&");
            return string.Join("#", records);
        }
    }
}
