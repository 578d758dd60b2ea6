/*
 * Drives the DalmeroUSIP COM class through its IDalmeroUSIP interface, and the Core class under
 * it, against a Terminal that each test instance starts on a port the system picks and stops in
 * Dispose. Transactions are checked from both ends. On the pos side, the tests read what GetValue,
 * GetVerboseResult and the receipt line cursor return. On the terminal side, they read what it
 * last received in LastRequest or counted in MessagesDelivered. A call refused before sending is
 * recognised by LastRequest staying unchanged.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using PosStandIn;
using USIP_DLL;
using USIP_DLLAM;
using Xunit;

public class UsipTests : System.IDisposable
{
    readonly Terminal terminal = new Terminal();
    readonly IDalmeroUSIP pos = new DalmeroUSIP();
    readonly int port;

    /// <summary>
    /// Listen(0) lets the system pick the port and returns it for Connect; xUnit builds a new
    /// instance for every test, so each test has its own terminal and connection.
    /// </summary>
    public UsipTests() { port = terminal.Listen(0); }

    /// <summary>
    /// xUnit calls this after every test, passed or failed, so one test's connection and listener
    /// do not carry into the next.
    /// </summary>
    public void Dispose() { pos.Disconnect(); terminal.Stop(); }

    void Connect() { Assert.True(pos.Connect("127.0.0.1:" + port)); }

    /// <summary>
    /// Binds port 0, reads the port the system assigned and releases it, giving a port on which
    /// nothing listens right after the call.
    /// </summary>
    static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int free = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return free;
    }

    /// <summary>
    /// Joins the pending receipt into one string with \n between lines; the do-while reads the
    /// first line before asking for the next, and an empty receipt gives an empty string.
    /// </summary>
    string Receipt()
    {
        var lines = new List<string>();
        if (pos.GetReceiptFirstLine())
            do lines.Add(pos.GetReceiptCurrentLine()); while (pos.GetReceiptNextLine());
        return string.Join("\n", lines);
    }

    [Fact]
    public void VersionIsReportedAndCompared()
    {
        // VerifyVersion is true for the reported version and for an older one such as 2.5, and
        // false for a newer 2.7.
        Assert.Equal("2.6.8.2", pos.GetVersion());
        Assert.True(pos.VerifyVersion("2.6.8.2"));
        Assert.True(pos.VerifyVersion("2.5"));
        Assert.False(pos.VerifyVersion("2.7"));
    }

    [Fact]
    public void ConnectsOnceAndReconnectsAfterDisconnect()
    {
        Connect();
        Assert.Equal("Tenging komin við posa", pos.GetVerboseResult());
        // A second Connect while connected still returns true but with a different verbose result;
        // Disconnect is needed before a fresh connection.
        Assert.True(pos.Connect("127.0.0.1:" + port));
        Assert.Equal("Tenging þegar í gangi", pos.GetVerboseResult());
        pos.Disconnect();
        Connect();
        Assert.Equal("Tenging komin við posa", pos.GetVerboseResult());
        Assert.True(pos.Ping());
    }

    [Fact]
    public void ConnectFailsWhereNothingListens()
    {
        Assert.False(pos.Connect("127.0.0.1:" + FreePort()));
        Assert.Equal("VILLA í tengingu.", pos.GetVerboseResult());
    }

    [Fact]
    public void ListeningConnectTakesTheTerminalsCall()
    {
        int free = FreePort();
        // The terminal dials a free port, and Connect with the Hlustun prefix listens there and
        // takes that call, so the purchase runs over the accepted connection.
        terminal.Dial("127.0.0.1", free);
        Assert.True(pos.Connect("Hlustun:" + free));
        Assert.True(pos.PurchaseTransaction("10000"));
    }

    [Fact]
    public void AmountTransactionsAreApprovedWithTheirReceipts()
    {
        Connect();
        // Amounts are strings in hundredths: 250000 prints as ISK  2.500 on the receipt, with a
        // dot between thousands.
        Assert.True(pos.PurchaseTransaction("250000"));
        // The purchase's MsgID is kept so the void below can name it, and the void receipt repeats
        // it after UPPRUNALEG FÆRSLA.
        string msgId = pos.GetValue("MsgID");
        Assert.Contains("[H][L]VIÐSKIPTI ISK  2.500", Receipt());
        Assert.True(pos.RefundTransaction("10000"));
        Assert.Contains("[N][C]ENDURGREITT", Receipt());
        Assert.True(pos.MOTOTransaction("20000"));
        Assert.Contains("[N][C]SÍMGREIÐSLA", Receipt());
        Assert.True(pos.VoiceTransaction("30000"));
        Assert.Contains("[N][C]EFTIRÁSKRÁNING", Receipt());
        Assert.True(pos.AuthOnlyTransaction("40000"));
        Assert.Equal("0112", pos.GetValue("MsgType"));
        Assert.True(pos.VoidTransaction("250000", "1234", msgId));
        string receipt = Receipt();
        Assert.Contains("[N][C]ÓGILD SALA", receipt);
        Assert.Contains("UPPRUNALEG FÆRSLA: " + msgId, receipt);
    }

    [Fact]
    public void RefusedTransactionsSayWhy()
    {
        Connect();
        // Voiding a MsgID that no earlier transaction returned is refused with a reason in the
        // verbose result, yet a receipt is still produced.
        Assert.False(pos.VoidTransaction("10000", "1234", "999999"));
        Assert.Equal("EKKI HEIMILAD - færsla 999999 ekki í bunka", pos.GetVerboseResult());
        Assert.Contains("[N][C]ATHUGASEMD", Receipt());
        string voidRequest = terminal.LastRequest;
        // This amount fails with a VILLA result before anything is sent: LastRequest still holds
        // the void request, and the two print calls after it send nothing either.
        Assert.False(pos.PurchaseTransaction("12345"));
        Assert.StartsWith("VILLA", pos.GetVerboseResult());
        Assert.Equal(voidRequest, terminal.LastRequest);
        pos.PosPrintMerchant();
        pos.PosPrintCardholder();
        Assert.Equal(voidRequest, terminal.LastRequest);
    }

    [Fact]
    public void MandatoryCvRefusesAReplyWhoseCheckDoesNotFit()
    {
        Connect();
        // With the check made mandatory, each reply's check value is tested. After SetCV_Constant
        // changes the constant, replies fail that test, so both a new purchase and a void of the
        // earlier approved MsgID return false with the same message.
        pos.SetCVmandatory(true);
        Assert.True(pos.PurchaseTransaction("10000"));
        string msgId = pos.GetValue("MsgID");
        pos.SetCV_Constant("1234");
        Assert.False(pos.PurchaseTransaction("10000"));
        Assert.Equal("VILLA - CHECK GILDI EKKI RÉTT Í SVARI", pos.GetVerboseResult());
        Assert.False(pos.VoidTransaction("10000", "1234", msgId));
        Assert.Equal("VILLA - CHECK GILDI EKKI RÉTT Í SVARI", pos.GetVerboseResult());
    }

    void WaitForDelivered(int count)
    {
        // Polls up to 50 times at 100 ms, five seconds at most, then asserts the exact count, so
        // one delivery too many fails as well as one too few.
        for (int i = 0; i < 50 && terminal.MessagesDelivered < count; i++) Thread.Sleep(100);
        Assert.Equal(count, terminal.MessagesDelivered);
    }

    [Fact]
    public void MessageDeliveredIsSentAutomaticallyOrByHand()
    {
        Connect();
        Assert.True(pos.PurchaseTransaction("10000"));
        WaitForDelivered(1);
        pos.SetManualMessageDelivered(true);
        Assert.True(pos.PurchaseTransaction("20000"));
        // In manual mode nothing may arrive: after a 300 ms wait the count must still be 1 until
        // SendMessageDelivered is called.
        Thread.Sleep(300);
        Assert.Equal(1, terminal.MessagesDelivered);
        pos.SendMessageDelivered();
        WaitForDelivered(2);
    }

    [Fact]
    public void SettingsReachTheRequest()
    {
        Connect();
        pos.SetPrintOption(1);
        pos.SetCardType("ED");
        Assert.True(pos.PurchaseTransaction("10000"));
        Assert.Contains("&PosPrint=1&CardType=ED&", terminal.LastRequest);
        Assert.Equal("DEBET", pos.GetValue("CardName"));
        Assert.Contains("[N][L]PIN STAÐFEST", Receipt());
        pos.SetPrintOptionBatch(2);
        Assert.True(pos.SendBatch());
        // The batch uses its own print option, PosPrint=2 from SetPrintOptionBatch, not the 1 set
        // for transactions above.
        Assert.StartsWith("MsgType=0800&MsgCode=100&PosPrint=2&", terminal.LastRequest);
    }

    [Fact]
    public void TotalsTransactionLogAndBatch()
    {
        Connect();
        Assert.True(pos.PurchaseTransaction("250000"));
        // The card type set here puts the later purchase and refund under DEBET in the totals,
        // while the first purchase stays under VISA.
        pos.SetCardType("ED");
        Assert.True(pos.PurchaseTransaction("100000"));
        Assert.True(pos.RefundTransaction("50000"));
        Assert.Contains("&TotalList=VISA/Sala/1/250000/Færsluhirðir:Stand-in//DEBET/Sala/1/100000/DEBET/Endurgreiðsla/1/50000/Færsluhirðir:Stand-in//&", pos.GetTotalsListRAW());
        Assert.True(pos.GetTotalsList());
        string totals = Receipt();
        Assert.Contains("[N][L]HEILDARLISTI", totals);
        Assert.Contains("[N][L]Samtals             0002          500", totals);
        // The raw log separates records with '#', and each of the three transactions is one record
        // starting with MsgCode=0402.
        Assert.Equal(3, pos.GetTransactionsLogRAW().Split('#').Count(r => r.StartsWith("MsgCode=0402&TransType=")));
        Assert.True(pos.GetTransactionsLog());
        string log = Receipt();
        Assert.Contains("[N][L]FÆRSLULISTI", log);
        Assert.Contains("[N][L]ENDURGREITT  ISK 500", log);
        Assert.True(pos.SendBatch());
        Assert.Contains("[H][L]BUNKI SENDUR", Receipt());
        // Sending the batch empties the totals, so TotalList comes back with no value.
        Assert.Contains("&TotalList=&", pos.GetTotalsListRAW());
    }

    [Fact]
    public void PrintingOnTheTerminalAndLastReceipt()
    {
        Connect();
        Assert.True(pos.PurchaseTransaction("250000"));
        pos.PosPrintMerchant();
        Assert.Contains("[F][C]EINTAK SÖLUAÐILA;", terminal.LastRequest);
        pos.PosPrintCardholder();
        Assert.Contains("[F][C]EINTAK KORTHAFA;", terminal.LastRequest);
        Assert.StartsWith("MsgType=0810&MsgCode=201&", pos.PrintTotalsList());
        Assert.StartsWith("MsgType=0810&MsgCode=202&", pos.PrintTransactionsLog());
        // LinePrint trims what it sends: 100 lines of Lína; arrive as 19, a single 450-character
        // line arrives whole, and a 600-character line arrives as 100 characters.
        Assert.True(pos.LinePrint(string.Concat(Enumerable.Repeat("Lína;", 100))));
        Assert.EndsWith("&MiscPrint=" + string.Concat(Enumerable.Repeat("Lína;", 19)) + "&", terminal.LastRequest);
        Assert.True(pos.LinePrint(new string('x', 450)));
        Assert.EndsWith("&MiscPrint=" + new string('x', 450) + "&", terminal.LastRequest);
        Assert.True(pos.LinePrint(new string('x', 600)));
        Assert.EndsWith("&MiscPrint=" + new string('x', 100) + "&", terminal.LastRequest);
        // After LastReceipt the receipt cursor holds a copy marked with an AFRIT line.
        pos.LastReceipt();
        Assert.Contains("[N][C]AFRIT", Receipt());
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    [InlineData(2)]
    public void ReceiptInIcelandicAndInEnglish(int version)
    {
        Connect();
        pos.SetReceiptVersion(version);
        Assert.True(pos.PurchaseTransaction("250000"));
        string icelandic = Receipt();
        pos.SetReceiptLanguage(2);
        Assert.True(pos.PurchaseTransaction("250000"));
        string english = Receipt();
        Assert.Contains("[N][C]EINTAK KORTHAFA", icelandic);
        Assert.Contains("[N][C]CARDHOLDER COPY", english);
        // Receipt version 1 alone adds the three merchant header lines, and any version other than
        // 0 puts an empty line before the transaction header.
        Assert.Equal(version == 1, icelandic.Contains("[N][L]Apótek Stand-in\n[N][L]Laugavegi 1\n[N][L]101 Reykjavík"));
        Assert.Equal(version != 0, icelandic.Contains("[N][L]\n[H][L]VIÐSKIPTI ISK"));
    }

    [Fact]
    public void ValuesOfTheReply()
    {
        Connect();
        Assert.True(pos.PurchaseTransaction("250000"));
        Assert.Equal("000", pos.GetValue("ResponseCode"));
        Assert.Equal("Samþykkt", pos.GetVerboseResult());
        // ClearValues empties the reply values, so a key read afterwards gives an empty string
        // rather than the earlier value.
        pos.ClearValues();
        Assert.Equal("", pos.GetValue("ResponseCode"));
        pos.SetValue("MsgID", "000007");
        Assert.Equal("000007", pos.GetValue("MsgID"));
    }

    [Fact]
    public void CoreCallsThatTheComClassDoesNotMake()
    {
        // Core is used directly for calls the COM class does not expose; Tenging returns the
        // verbose result text instead of a bool.
        var core = new Core();
        Assert.Equal("Tenging komin við posa", core.Tenging("127.0.0.1:" + port, 0));
        string ping = core.Senda_RAW_streng("MsgType=0800&MsgCode=300&");
        Assert.StartsWith("MsgType=0810&MsgCode=300&", ping);
        Assert.EndsWith("&", ping);
        Assert.Equal("VILLA - Tímarof í aðgerð", core.Skilabod_lesa());
        string reply = core.Senda_upphaed(0, "0100", "10000", "", "", "0", 0, "4444", "123");
        // Check_CV tests the reply's check against the amount and the two constant strings: the
        // same reply passes with 4444 and fails with 1234.
        Assert.Equal("Check gildi rétt í svari", core.Check_CV(reply, "10000", "4444", "123"));
        Assert.StartsWith("Check gildi RANGT í svari", core.Check_CV(reply, "10000", "1234", "123"));
        // Prent_Heildarlisti sends the CRLF separated lines with their leading tags turned into
        // [O], joined by semicolons and followed by empty entries.
        Assert.StartsWith("MsgType=0810&MsgCode=500&", core.Prent_Heildarlisti("[N][L]Lína 1\r\n[N][L]Lína 2\r\n", 0, "4444", "123"));
        Assert.Contains("&MiscPrint=[O]Lína 1;[O]Lína 2;;;;;&", terminal.LastRequest);
        Assert.StartsWith("MsgType=0810&MsgCode=203&", core.Prenta_Sidustu("4444", 0, "123"));
        core.Aftenging();
    }

    [Fact]
    public void CoreRefusesWhatItCannotSendOrRead()
    {
        var core = new Core();
        core.Tenging("127.0.0.1:" + port, 0);
        string reply = core.Senda_upphaed(0, "0100", "10000", "", "", "0", 0, "4444", "123");
        string sent = terminal.LastRequest;
        // An amount with a decimal point is refused with the AURAR error and, as LastRequest
        // shows, is never sent.
        Assert.Equal("VILLA - AURAR Í UPPHÆÐ", core.Senda_upphaed(0, "0100", "12.50", "", "", "0", 0, "4444", "123"));
        Assert.Equal(sent, terminal.LastRequest);
        // Nota still renders a receipt from a reply whose ResponseText was altered; 10000 shows as
        // ISK  100.
        Assert.Contains("VIÐSKIPTI ISK  100", core.Nota(reply.Replace("&ResponseText=Samþykkt&", "&ResponseText=OK&"), 2, 1));
        string batch = core.Senda_bunka(0, 0, "4444", "123");
        Assert.True(core.Bunki_sendur(batch));
        // Once the batch reply's ResponseText no longer holds the expected text, Bunki_sendur
        // turns false and Bunka_Nota renders an error receipt.
        batch = batch.Replace("&ResponseText=Good file - bunki ", "&ResponseText=Villa&Bunki=");
        Assert.False(core.Bunki_sendur(batch));
        Assert.Contains("[H][L]INNSENDINGARVILLA", core.Bunka_Nota(batch));
        core.Aftenging();
    }
}
