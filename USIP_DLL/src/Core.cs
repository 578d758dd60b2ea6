/*
 * Drives a card payment terminal over one TCP socket using text messages of key=value pairs, each
 * ended by "&", and turns the terminal's replies into printable receipt text. Tenging opens the
 * link, either by connecting out or by accepting one inbound connection when the address is
 * "Hlustun". After that, most requests go through SendToPOS, which pauses the keep-alive timer,
 * probes the link with Socket_Ping, sends the request, waits for the reply and re-arms the timer.
 * Request builders take a Random from Rand and a Check value from CV, and those with an Echo
 * parameter return the built text unsent when Echo is 1. Replies are read field by field with
 * Streng_butur, and Nota_global, Bunka_Nota and FaerslulistaFormat lay them out with bracketed
 * print tokens that the Prent_ methods convert before sending them through Prent_lina.
 */
using System;
using System.Text;

using System.Net;
using System.Net.Sockets;

namespace USIP_DLL
{
    /// <summary>
    /// All connection, keep-alive and last-transaction state lives in instance fields, so one
    /// instance serves one terminal link and every method works on the same Server socket.
    /// </summary>
    public class Core
    {
        /// <summary>
        /// This is the one socket used for all traffic. Tenging replaces it with a fresh socket, or
        /// with the accepted one in listening mode, before connecting, and Aftenging closes it.
        /// </summary>
        public Socket Server = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        // Gögn sem koma í svar
        private String readData;
        /// <summary>
        /// Holds the address given to the last Tenging call, including any :port suffix, so
        /// Socket_Ping can call Tenging again with the same value after a failed probe.
        /// </summary>
        public String IP_tala_sidasta = "0";
        public int PosPrint;
        /// <summary>
        /// Holds the amount of the last payment that Senda_upphaed actually sent. Together with
        /// Heimild and Timi_old, it lets Senda_upphaed_skilabod recognise a repeat of the same
        /// amount.
        /// </summary>
        public long Upphaed_old;
        /// <summary>
        /// Holds the result of Faersla_heimilud for the last sent payment reply. It is false by
        /// default, and it must be false for the fallback check in Senda_upphaed_skilabod to apply.
        /// </summary>
        public Boolean Heimild;
        /// <summary>
        /// SendToPOS sets this right after every reply is read, not only for payments, so any
        /// request restarts the 120 second fallback window.
        /// </summary>
        public DateTime Timi_old;
        /// <summary>
        /// Holds the ping delay in seconds from the last Tenging call. Every re-arm of the timer
        /// reuses it, and a value of 0 or less keeps the timer off.
        /// </summary>
        public int PING_sidasta;
        /// <summary>
        /// Receive timeout in milliseconds (300000 ms is five minutes), used while the terminal
        /// finishes a request and when an acknowledgement is sent.
        /// </summary>
        public Int32 _5_MIN = 300000;
        /// <summary>
        /// Keep-alive timer. Because no SynchronizingObject is set, its Elapsed handler runs on a
        /// thread-pool thread, not on the caller's thread.
        /// </summary>
        public System.Timers.Timer aTimer;
        /// <summary>
        /// Creates the timer with a 100000 ms interval but leaves it disabled. Only PING_Timer_ON
        /// enables it, after a successful Tenging or request.
        /// </summary>
        public Core()
        {
            // Registers the code-page provider so that the Encoding.GetEncoding("ISO-8859-15")
            // calls used to decode replies resolve on .NET Core and later; without it, those calls
            // throw.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            // Setjum upp timer til að kalla á PING
            aTimer = new System.Timers.Timer(100000);
            // Búum til function link fyrir timer inn á onTimedEvent fallið
            aTimer.Elapsed += new
            System.Timers.ElapsedEventHandler(OnTimedEvent);
        }
        /// <summary>
        /// Opens the link and reports the outcome as status text rather than throwing. IP_tala is a
        /// host, a host:port pair (the port defaults to 80), or the literal "Hlustun", optionally
        /// with :port, to wait up to 10 seconds for the terminal to connect in. Both paths send the
        /// ping message, read one reply into readData and then arm the keep-alive timer with
        /// PING_time. The address and delay are saved first, so that Socket_Ping can repeat the
        /// call with them.
        /// </summary>
        public String Tenging(String IP_tala, int PING_time)
        {
            Int32 _PORT = 80;
            IP_tala_sidasta = IP_tala;
            PING_sidasta = PING_time;
            // If the current socket reports connected, the method returns early and keeps using
            // it. If reading its state throws, the old socket is closed before a new one is made.
            try
            {
                if (Server.Connected)
                {
                    return ("Tenging þegar í gangi");
                }
            }
            catch (Exception e1)
            {
                Server.Close();
            }

            int li = 0;
            li = IP_tala.IndexOf(":");
            if (li == -1)
            {
                _PORT = 80;
            }
            else
            {
                _PORT = int.Parse(IP_tala.Substring(li + 1));
                IP_tala = IP_tala.Substring(0, li);
            }
            IPAddress IP_tala_typed = Dns.Resolve(IPAddress.Any.ToString()).AddressList[0];
            IPEndPoint Connect_path = new IPEndPoint(IP_tala_typed, _PORT);
            // A new socket replaces Server on every call, so the Connected check above only ever
            // saw the previous socket. Both new sockets get a 10 second receive timeout for the
            // handshake reply.
            Server = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            Socket Listener = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            Server.ReceiveTimeout = 10000;
            Listener.ReceiveTimeout = 10000;
            // Listening mode binds, allows a backlog of one, and waits for a single inbound
            // connection.
            if (IP_tala == "Hlustun")
            {
                try
                {
                    Listener.Bind(Connect_path);
                    Listener.Listen(1);
                    var waitHandle = new System.Threading.ManualResetEvent(false);
                    // The accept callback puts the accepted socket into Server and always signals
                    // waitHandle, even on failure. If nobody connects within 10 seconds, WaitOne
                    // returns and Listener.Close makes the pending EndAccept throw, which is
                    // swallowed. Server is then still the unconnected socket made above, so the
                    // Send below throws and the method returns the error text.
                    Listener.BeginAccept(
                        result =>
                        {
                            try
                            {
                                var listener = result.AsyncState as Socket;
                                Server = listener.EndAccept(result); // throws ObjectDisposedException
                            }
                            catch (ObjectDisposedException)
                            {
                            }
                            catch (Exception){ }
                            finally
                            {
                                waitHandle.Set();
                            }
                        }, Listener);
                    waitHandle.WaitOne(TimeSpan.FromMilliseconds(10000), false);
                    // The listener is closed after one accept or after the timeout, so each call
                    // takes at most one terminal connection.
                    Listener.Close();
                }
                catch (Exception)
                {
                    // Failing to bind or listen closes Server and returns the same error text as a
                    // failed handshake.
                    Server.Close();
                    return ("VILLA í tengingu.");
                }

                try
                {
                    // For the handshake, the same MsgType=0800&MsgCode=300& request that
                    // Socket_Ping uses is sent, and the first reply, whatever it says, is stored
                    // in readData. Any send or receive failure, including the 10 second receive
                    // timeout, closes Server and returns the error text.
                    string cmdStr = "";
                    if (PING_time > 0)
                        cmdStr = "MsgType=0800&MsgCode=300&";
                    else
                        cmdStr = "MsgType=0800&MsgCode=300&";
                    
                    byte[] msg = Encoding.ASCII.GetBytes(cmdStr);
                    Server.Send(msg);
                    // The whole 1000025-byte buffer is decoded, not just the bytes received, so
                    // readData holds the reply text followed by NUL characters up to the buffer
                    // length.
                    byte[] responseData = new byte[1000025];
                    Server.Receive(responseData);
                    String returnData = Encoding.GetEncoding("ISO-8859-15").GetString(responseData);
                    readData = returnData ?? "";
                }

                catch (Exception _e)
                {
                    Server.Close();
                    return ("VILLA í tengingu.");
                }
                // The keep-alive timer is armed only after a handshake reply has arrived.
                PING_Timer_ON(PING_time);
                return ("Tenging komin við posa");
            }
            else
            {
                // Outbound mode connects to the parsed host and port, then performs the same
                // handshake as the listening branch.
                try
                {
                    Server.Connect(IP_tala, _PORT);
                    string cmdStr = "";
                
                    if (PING_time > 0)
                        cmdStr = "MsgType=0800&MsgCode=300&";
                    else
                        cmdStr = "MsgType=0800&MsgCode=300&";
                    
                    byte[] msg = Encoding.ASCII.GetBytes(cmdStr);
                    Server.Send(msg);
                    byte[] responseData = new byte[1000025];
                    Server.Receive(responseData);
                    string returnData = Encoding.GetEncoding("ISO-8859-15").GetString(responseData);
                    readData = returnData ?? "";
                }
                catch (Exception _e)
                {
                    Server.Close();
                    return ("VILLA í tengingu.");
                }
                PING_Timer_ON(PING_time);
                return ("Tenging komin við posa");
            }
        }
        /// <summary>
        /// Closes Server only if it reports connected. Close(0) does not wait for queued data to be
        /// sent. Socket_Ping calls this method before it reconnects through Tenging.
        /// </summary>
        public String Aftenging()
        {
            if (Server.Connected)
            {
                try
                {
                    Server.Close(0);
                    return ("Tengingu lokað");

                }
                catch (Exception)
                {
                    Server.Close();
                    return ("VILLA við lokun");
                }
            }
            else
            {
                return ("Tenging þegar lokuð");
            }
        }


        #region PING TIMING
        /// <summary>
        /// Re-arms the keep-alive. The interval is the ping delay plus 10 seconds; for example,
        /// PING_time 60 gives 70000 ms. Setting Interval on a running System.Timers.Timer restarts
        /// its count, so each call after a request pushes the next ping a full interval away.
        /// </summary>
        private void PING_Timer_ON(int PING_time)
        {
            // Komum af stað Timer fyrir PING 10 sekundur á eftir delay
            aTimer.Interval = (PING_time * 1000) + 10000;
            // Ef PING_time er stærra en 0 þá á að keyra timer
            if (PING_time > 0)
            {
                aTimer.Enabled = true;
            }
            else
            {
                aTimer.Enabled = false;
            }
        }
        /// <summary>
        /// Stops the timer before a request so that a background ping cannot write to Server while
        /// SendToPOS is talking to the terminal. Exceptions from the timer calls are ignored.
        /// </summary>
        private void PING_Timer_OFF()
        {
            // Slökkum á Timer til að geta átt samskipti við Posa
            try
            {
                aTimer.Enabled = false;
                aTimer.Stop();
            }
            catch (Exception)
            {

            }

        }
        /// <summary>
        /// The timer handler sends a ping through Senda_PING. That goes through SendToPOS, which
        /// stops the timer and re-arms it on its own.
        /// </summary>
        private void OnTimedEvent(Object source, System.Timers.ElapsedEventArgs e)
        {
            String returnPING;
            DateTime timi;
            returnPING = "";
            // Sjáum hversu langur tíminn er sem það tekur að senda PING
            timi = DateTime.Now;
            returnPING = Senda_PING(0);
            /* Ef tíminn er styttri en 10 sekundur og returnPING er VILLA þá sendum við NÝTT PING */
            if ((DateTime.Now-timi).TotalSeconds < 10 && returnPING.StartsWith("VILLA"))
            {
                // Only a failure that arrives within 10 seconds of the start is retried, and only
                // once. The timer is re-armed whatever the second attempt returns.
                returnPING = Senda_PING(0);           
                PING_Timer_ON(PING_sidasta);
            }    
        }
        #endregion
        #region C-Streng og check
        /// <summary>
        /// Computes the Check value sent with each request. MsgType is parsed to int, which drops
        /// leading zeros, then joined with the amount and Random, reduced modulo 99153, given
        /// CV_Constant as a suffix, and reduced modulo 8813. Example: MsgType "0100", amount "1000"
        /// and Random "042" give 1001000042 % 99153 = 50507; with CV_Constant "12", 5050712 % 8813
        /// = 863, so "863" is returned. Any parse failure or Int64 overflow leaves the result at
        /// "0".
        /// </summary>
        public String CV( String MsgType, String Upphaed, String CV_Constant, String Random)
        {
            int nMsgType = 0;
            double CV_Streng = 0;
            try
            {
                nMsgType = int.Parse(MsgType);
                double nstrengur1 = (Int64.Parse(nMsgType.ToString() + Upphaed.ToString() + Random))%99153;
                String strengur2 = nstrengur1.ToString() + CV_Constant;
                CV_Streng = (Int64.Parse(strengur2))%8813;
            }
            catch (Exception) { }
            return (CV_Streng.ToString());
        }
        /// <summary>
        /// Recomputes the Check value from the reply's own MsgType, using the amount, constant and
        /// Random that the caller used for the request. It then compares that value with the
        /// reply's Check field as strings. On a mismatch, the expected value is appended in
        /// parentheses to the returned text.
        /// </summary>
        public String Check_CV(String Svar_strengur, String Upphaed, String CV_Constant, String Random)
        {
            String Svar_check;
            String MsgType;
            String Check_CV_check;

            Svar_check = Streng_butur(Svar_strengur, "Check");
            MsgType = Streng_butur(Svar_strengur, "MsgType");
            Check_CV_check = CV(MsgType, Upphaed, CV_Constant, Random);

            if (Svar_check == Check_CV_check)
                return ("Check gildi rétt í svari");
            else
                return ("Check gildi RANGT í svari (" + Check_CV_check + ")");

        }
        /// <summary>
        /// Returns a three-digit string from "001" to "999". Next(1, 1000) never returns 1000, and
        /// adding "00" in front then keeping the last three characters pads the number; for
        /// example, 7 becomes "007" and 42 becomes "042".
        /// </summary>
        public String Rand()
        {
            String MyRandomString;
            Random MyRandom = new Random();
            int rand;

            rand = MyRandom.Next(1, 1000);
            MyRandomString = "00" + rand;
            MyRandomString = MyRandomString.Substring(MyRandomString.Length - 3, 3);

            return (MyRandomString);
        }


        #endregion
        #region Ata streng og samskipti
        /// <summary>
        /// Returns the value of the field Strengur_butur from a message of key=value pairs. It
        /// first looks for "&amp;" plus the key and skips the key length plus 2, for the "&amp;"
        /// and "=". If that fails, it looks for the bare key, as for the first field, and skips the
        /// key length plus 1. Example: in "MsgType=0110&amp;AuthCode=12&amp;", AuthCode is found at
        /// 12, and 12+8+2=22 gives "12"; MsgType falls back to index 0, and 0+7+1=8 gives "0110". A
        /// missing key returns "".
        /// </summary>
        public String Streng_butur(String Strengur_allur, String Strengur_butur)
        {
            int finnum=-1;
            int tmpfinnum = 0;
            String returnStrengur;

            returnStrengur ="";
            finnum = Strengur_allur.IndexOf("&"+Strengur_butur);
            if (finnum != -1) {
                finnum = finnum + Strengur_butur.Length +2 ;
                returnStrengur = Strengur_allur.Substring(finnum);
	            // The value must be followed by "&". If none follows, IndexOf returns -1 and
	            // Substring throws ArgumentOutOfRangeException to the caller.
	            tmpfinnum = returnStrengur.IndexOf("&");
	            returnStrengur = returnStrengur.Substring(0,tmpfinnum);
	            return (returnStrengur);

            }
            else
            {
                finnum = Strengur_allur.IndexOf(Strengur_butur);
                if (finnum != -1)
                {
                    finnum = finnum + Strengur_butur.Length + 1;
                    returnStrengur = Strengur_allur.Substring(finnum);
                    tmpfinnum = returnStrengur.IndexOf("&");
                    returnStrengur = returnStrengur.Substring(0, tmpfinnum);
                    return (returnStrengur);
                }
                else
                {
                    return ("");
                }
            }
        }
        /// <summary>
        /// Reads one message from the terminal with a 4 second receive timeout, without sending
        /// anything first. Socket_Receive already turns timeouts and socket errors into its own
        /// error text, so that text is what comes back when nothing arrives.
        /// </summary>
        public String Skilabod_lesa()
        {
            try
            {
                String returnStrengur;
                returnStrengur = Socket_Receive(4000);
                return (returnStrengur);
            }
            catch (Exception _e)
            {
                return ("Engin skilaboð");
            }
        }
        /// <summary>
        /// Builds a payment request and sends it through SendToPOS, unless Echo is 1 or validation
        /// returned an error text. After a send, Heimild records whether the reply was authorised
        /// and Upphaed_old records the amount, which the next call's fallback check compares
        /// against.
        /// </summary>
        public String Senda_upphaed(int PosPrint, String MsgType, String Upphaed, String Kortnumer, String Faerslunumer, String Korta_tegund, int Echo, String CV_Constant,String Random)
        {
                // Búum til raunstreng til að senda gögnin í
                String cmdStr;
                String returnStrengur;
                // The builder takes Korta_tegund before Faerslunumer, the reverse of this method's
                // parameter order, so the two are passed swapped here.
                cmdStr = Senda_upphaed_skilabod(PosPrint, MsgType, Upphaed, Kortnumer, Korta_tegund, Faerslunumer, CV_Constant, Random);

                if (Echo==1 || cmdStr.StartsWith("VILLA"))
                {
                    return (cmdStr);
                }
                else
                {
                    returnStrengur = SendToPOS(cmdStr);
                    // Heimild and Upphaed_old are updated only when a request was actually sent,
                    // so echoed or rejected requests do not affect the fallback check.
                    Heimild = Faersla_heimilud(returnStrengur);
                    Upphaed_old = Int64.Parse(Upphaed);
                    return (returnStrengur);
                }
        }
        /// <summary>
        /// Validates the amount and builds the request text for MsgType 0100, 0101, 0102, 0103,
        /// 0200 or 0400, returning a text starting with VILLA on any failure. The amount must
        /// parse, must not start with a space, must have at most 12 characters, must end in "00",
        /// and must lie between 100 and 9999999900 inclusive; for example, "150000" passes, while
        /// "150050" fails the ending check. CardType, Rand and Check are appended to every request.
        /// </summary>
        public String Senda_upphaed_skilabod(int PosPrint, String MsgType, String Upphaed, String Kortnumer, String Korta_tegund, String Faerslunumer, String CV_Constant, String Random)
        {
            String cmdStr;
            double isNumber;
            int fallback = 0;
            TimeSpan residualTime;
            cmdStr = "";

            // Tjekkum á þvi hvort um sé að ræða tölu í upphæð fyrir formagn
            if (!Double.TryParse(Upphaed, out isNumber))
            {
                return ("VILLA - RÖNG UPPHÆÐ");
            }
            // Tjekkum á því hvort að fyrsti staf i upphæðastrengnum sé bil (" ") Þ.e.a.s. FYRSTI STAFUR
            if (Upphaed.Substring(0, 1) == " ")
            {
                return ("VILLA - RÖNG UPPHÆÐ");
            }
            if (Upphaed.Length > 12)
            {
                return ("VILLA - RÖNG UPPHÆÐ");
            }

            // Tjekkum á því hvort að síðustu 2 stafirnir séu 00 en síða sé of stutt
            try
            {
                // An amount of one character makes Length - 2 negative, so Substring throws and
                // the catch below returns the same error text.
                if (Upphaed.Substring(Upphaed.Length - 2, 2) != "00")
                {
                    return ("VILLA - AURAR Í UPPHÆÐ");
                }
            }
            catch (System.ArgumentOutOfRangeException)
            {
                return ("VILLA - AURAR Í UPPHÆÐ");
            }
            catch (Exception)
            {
                return ("VILLA - Í UPPHÆÐ");
            }

            // Both bounds are inclusive: amounts of exactly 100 and exactly 9999999900 are
            // accepted.
            if (Int64.Parse(Upphaed) > 9999999900)
            {
                return ("VILLA - OF HÁ UPPHÆÐ");
            }
            if (Int64.Parse(Upphaed) < 100)
            {
                return ("VILLA - OF LÁG UPPHÆÐ");
            }

            // MsgType=0100 - Þegar posi á að ráða hvort gögnin sé kortaupplesin eða könnuð inn
            // MsgType=0101 - Færsla byggð á korti (POS ræður og birtist ekki á reikningi)
            // MsgType=0102 - Færsla byggð á korti (POS ræður og birtist á reikningi)

            // Til að hæti á að senda sömu skila aftur (2 min)

            if (!Heimild && Upphaed_old == Int64.Parse(Upphaed))
            {
                // Fallback applies when the previous payment was not authorised, had the same
                // amount, and its reply was read less than 120 seconds ago. The first call cannot
                // match, because Upphaed_old starts at 0 and amounts below 100 are rejected.
                residualTime = (DateTime.Now - Timi_old);
                if (residualTime.TotalSeconds < 120)
                {
                    fallback = 1;
                }
                else
                {
                    fallback = 0;
                }
            }



            // Only 0100 and 0200 can carry the Fallback=1 flag, and 0102 always sends PosPrint=4
            // whatever argument is passed.
            if (MsgType == "0100" || MsgType == "0200" )
            {
                cmdStr = "MsgType=" + MsgType + "&TransAmount=" + Upphaed + "&TransCurrency=352&PosPrint=" + PosPrint + "&";
                if (fallback == 1)
                {
                    cmdStr = cmdStr + "Fallback=1&";
                }
            }
            if (MsgType == "0101")
            {
                cmdStr = "MsgType=" + MsgType + "&TransAmount=" + Upphaed + "&TransCurrency=352&PosPrint=" +PosPrint + "&";
            }
            if (MsgType == "0102")
            {
                cmdStr = "MsgType=" + MsgType + "&TransAmount=" + Upphaed + "&TransCurrency=352&PosPrint=4&";
            }
            // MsgType=0103 - Símgreiðsla byggð á korti (POS ræður)
            if (MsgType == "0103")
            {
                cmdStr = "MsgType=" + MsgType + "&TransAmount=" + Upphaed + "&TransCurrency=352&PosPrint=" + PosPrint + "&";
            }

            // Færslugerðir:
            // 0400 - Eftirágreiðsla
            // 3300 - Leiðrétting dags (Posi sér um að vita hvort eigi að vera 0400 eða 3300)
            if (MsgType == "0400")
            {
                // An 0400 request also carries the short card number and the original transaction
                // number as MsgID, and it repeats TransAmount.
                cmdStr = "MsgType=" + MsgType + "&TransAmount=" + Upphaed + "&TransCurrency=352&PosPrint=" + PosPrint + "&CardNumberShort=" + Kortnumer + "&TransAmount=" + Upphaed + "&MsgID=" + Faerslunumer + "&";
            }
            // Tegund korta (Debet=ED Kredit=EC)
            cmdStr = cmdStr + "CardType=" + Korta_tegund + "&";
            // Check is computed from the same MsgType, amount and Random that are sent here, so
            // Check_CV can verify the reply with the same inputs.
            cmdStr = cmdStr + "Rand=" + Random+"&"+"Check="+CV(MsgType, Upphaed, CV_Constant, Random)+"&";

            // For an unsupported MsgType, no branch sets cmdStr, so the text begins with
            // "CardType=" and is rejected here. This is the only check on MsgType.
            if (!cmdStr.StartsWith("MsgType="))
            {
                return ("VILLA - RANGT MSG");
            }
            else
            {
                return (cmdStr);
            }
        }
        /// <summary>
        /// Sends the keep-alive request through SendToPOS, which probes with the same request
        /// first, so the terminal receives it twice. The timer is re-armed with the saved delay
        /// afterwards.
        /// </summary>
        public String Senda_PING(int Echo)
        {
            // Gefum Echo til að hunsa raunsendingu
            String cmdstr = "MsgType=0800&MsgCode=300&";
            if (Echo == 1)
                return (cmdstr);
            else
            {
                String returnStrengur = SendToPOS(cmdstr);
                PING_Timer_ON(PING_sidasta);
                return (returnStrengur);
            }

        }
        /// <summary>
        /// Sends caller-built text unchanged through SendToPOS. It gets the same probe, timeout and
        /// timer handling as the built requests, but no Rand or Check is added.
        /// </summary>
        public String Senda_RAW_streng(String Strengur)
        {

            String returnStrengur;
            returnStrengur = SendToPOS(Strengur);
            return (returnStrengur);
        }
        /// <summary>
        /// Acknowledges a reply by sending the plain text "Message delivered" for MsgType 0110,
        /// 0111, 0113 and 0210. It writes straight to Server, skipping the probe and timer handling
        /// of SendToPOS. An input shorter than 10 characters makes Substring throw, so the
        /// connection error text is returned.
        /// </summary>
        public String Senda_Message_delivered(String Input_strengur, int Echo)
        {
            // Greiði Message delivered frá posa

            String cmdStr;
            String MsgType;

            cmdStr = "";


            MsgType = Streng_butur(Input_strengur, "MsgType");
            try
            {
                if (MsgType == "0110" || MsgType == "0111" || MsgType == "0113" || MsgType == "0210")
                {
                    cmdStr = "Message delivered";
                }
                else
                {
                    cmdStr = "";
                }

                // Replies that start with "Duplicate&" are never acknowledged, whatever their
                // MsgType.
                if (Input_strengur.Substring(0, 10) == "Duplicate&")
                {
                    cmdStr = "";
                }

                if (Echo == 1)
                {
                    return (cmdStr);
                }
                else
                {
                    if (cmdStr.Length > 0)
                    {
                        // The five-minute receive timeout set here stays in force for any later
                        // read that does not set its own.
                        Server.ReceiveTimeout = _5_MIN;
                        byte[] msg = Encoding.ASCII.GetBytes(cmdStr);
                        Server.Send(msg);
                        // Connected is read after Send, so it reflects the outcome of that send.
                        if (!this.Server.Connected)
                        {
                            return ("VILLA - Vantar tengingu");
                        }
                        else
                        {
                            return ("Sendum Message delivered");
                        }
                    }
                    else
                    {
                        return ("Message delivered skeyti bannað");
                    }
                }
            }
            catch (Exception _e)
            {
                return ("VILLA - Vantar tengingu");
            }
        }

        #endregion
        #region Fjarbunkanir
        public String Senda_bunka(int PosPrint, int Echo, String CV_Constant, String Random)
        {
            String cmdStr;
            // Check for this and the other 0800 requests below is computed from MsgType "0800" and
            // amount "0000". The modulo input is therefore "8000000" followed by Random; with
            // Random "042", that is 8000000042.
            cmdStr = "MsgType=0800&MsgCode=100&PosPrint=" + PosPrint + "&Rand=" + Random + "&Check=" + CV("0800", "0000", CV_Constant, Random) + "&";
            if (Echo == 1)
            {
                return (cmdStr);
            }
            else
            {
                String returnStrengur = SendToPOS(cmdStr);
                return (returnStrengur);
            }
        }

        public String Sidasta_nota(String CV_Constant, int Echo, String Random)
        {
            String cmdStr;
            // Same layout as Senda_bunka, but with MsgCode=200 and no PosPrint field.
            cmdStr = "MsgType=0800&MsgCode=200&Rand=" + Random + "&Check=" + CV("0800", "0000", CV_Constant, Random) + "&";
            if (Echo == 1)
            {
                return (cmdStr);
            }
            else
            {
                String returnStrengur = SendToPOS(cmdStr);
                return (returnStrengur);
            }
        }

        public String Prenta_Heildarlista(String CV_Constant, int Echo, String Random)
        {
            String cmdStr;
            // The following Prenta_ methods differ only in MsgCode (201, 202 or 203). Each returns
            // the text unsent when Echo is 1.
            cmdStr = "MsgType=0800&MsgCode=201&Rand=" + Random + "&Check=" + CV("0800", "0000", CV_Constant, Random) + "&";
            if (Echo == 1)
            {
                return (cmdStr);
            }
            else
            {
                String returnStrengur = SendToPOS(cmdStr);
                return (returnStrengur);
            }
        }

        public String Prenta_Faerslulista(String CV_Constant, int Echo, String Random)
        {
            String cmdStr;
            cmdStr = "MsgType=0800&MsgCode=202&Rand=" + Random + "&Check=" + CV("0800", "0000", CV_Constant, Random) + "&";
            if (Echo == 1)
            {
                return (cmdStr);
            }
            else
            {
                String returnStrengur = SendToPOS(cmdStr);
                return (returnStrengur);
            }
        }

        public String Prenta_Sidustu(String CV_Constant, int Echo, String Random)
        {
            String cmdStr;
            cmdStr = "MsgType=0800&MsgCode=203&Rand=" + Random + "&Check=" + CV("0800", "0000", CV_Constant, Random) + "&";
            if (Echo == 1)
            {
                return (cmdStr);
            }
            else
            {
                String returnStrengur = SendToPOS(cmdStr);
                return (returnStrengur);
            }
        }

        public String Heildarlisti(String CV_Constant, String Random)
        {
            String cmdStr;
            // Heildarlisti and Faerslulisti have no Echo parameter and always send at once.
            cmdStr = "MsgType=0800&MsgCode=400&Rand=" + Random + "&Check=" + CV("0800", "0000", CV_Constant, Random) + "&";
            String returnStrengur = SendToPOS(cmdStr);
            return (returnStrengur);
        }

        public String Faerslulisti(String CV_Constant, String Random)
        {
            String cmdStr;
            // Because of MsgCode=402, SendToPOS waits 10 seconds between sending this request and
            // reading the reply.
            cmdStr = "MsgType=0800&MsgCode=402&Rand=" + Random + "&Check=" + CV("0800", "0000", CV_Constant, Random) + "&";
            String returnStrengur = SendToPOS(cmdStr);
            return (returnStrengur);
        }

        /// <summary>
        /// Sends text for the terminal to print in the MiscPrint field. The Prent_ receipt methods
        /// convert their bracketed tokens and line breaks before they pass text here.
        /// </summary>
        public String Prent_lina(String CV_Constant, int Echo, String Random, String Prent_strengur)
        {
            String cmdStr;
            cmdStr = "MsgType=0800&MsgCode=500&Rand=" + Random + "&Check=" + CV("0800", "0000", CV_Constant, Random) + "&MiscPrint=" + Prent_strengur + "&";
            if (Echo == 1)
            {
                return (cmdStr);
            }
            else
            {
                String returnStrengur = SendToPOS(cmdStr);
                return (returnStrengur);
            }
        }

        #endregion
        #region Socket_Ping - Socket_Send - Socket_Receive - SendToPOS

        /// <summary>
        /// Probes the link by sending the ping request and reading one reply within the given
        /// timeout. A reply without a MsgType field, or any exception, leads to Aftenging followed
        /// by Tenging with the saved address and delay, and the Tenging status text is returned
        /// instead. After a successful reconnect, that text does not start with VILLA, so SendToPOS
        /// goes on with its request.
        /// </summary>
        public String Socket_Ping(int timeout)
        {
            try
            {
                Server.ReceiveTimeout = timeout;

                byte[] msg = Encoding.ASCII.GetBytes("MsgType=0800&MsgCode=300&");
                Server.Send(msg);
                byte[] responseData = new byte[1000025];
                Server.Receive(responseData);
                String returnData = Encoding.GetEncoding("ISO-8859-15").GetString(responseData);
                readData = returnData ?? "";
                // If MsgType has no "&" after it, Streng_butur throws, and the catch below treats
                // that as a dead link too.
                if (Streng_butur(readData, "MsgType")=="")
                {
                    Aftenging();
                    String returnStrengur = Tenging(IP_tala_sidasta, PING_sidasta);
                    return (returnStrengur);
                }

                return (readData);
            }
            catch (Exception _e)
            {
                String returnStrengur;
                try
                {
                    Aftenging();
                    returnStrengur = Tenging(IP_tala_sidasta, PING_sidasta);
                }
                catch (Exception _e1)
                {
                    // If reconnecting itself throws, a fixed text starting with VILLA is returned,
                    // so SendToPOS stops without sending.
                    returnStrengur = "VILLA - Vantar tengingu - Reynið aftur";
                }
                return (returnStrengur);
            }
        }

        /// <summary>
        /// Encodes with ISO-8859-15, where the ASCII encoding used by the other senders would turn
        /// characters such as Þ or Æ into '?'. There is no catch here, so a send failure throws to
        /// SendToPOS and on to its caller.
        /// </summary>
        public String Socket_Send(String Send_strengur, int timeout)
        {
            Server.ReceiveTimeout = timeout;
            String returnStrengur;
            byte[] msg = Encoding.GetEncoding("ISO-8859-15").GetBytes(Send_strengur);
            Server.Send(msg);
            if (!this.Server.Connected)
            {
                returnStrengur = "VILLA - Vantar tengingu";
            }
            else
            {
                returnStrengur = "Message sent";
            }
            return (returnStrengur);
        }
        /// <summary>
        /// Reads until a reply longer than 10 characters arrives and returns it. Shorter reads are
        /// discarded, and another Receive is made with the timeout set again. A read of zero bytes
        /// means the peer closed the connection. Any exception, including a receive timeout,
        /// returns the timeout error text, which SendToPOS checks for by exact string.
        /// </summary>
        public String Socket_Receive(int Timeout)
        {
            try
            {
                do
                {
                    Server.ReceiveTimeout = Timeout;
                    byte[] responseData = new byte[1000025];
                    int length = Server.Receive(responseData);
                    if (length == 0)
                    {
                        return ("VILLA - Vantar tengingu - Reynið aftur");
                    }

                    // Only the bytes actually received are decoded here, so unlike the handshake
                    // and the probe, readData has no trailing NULs.
                    string returnData = Encoding.GetEncoding("ISO-8859-15").GetString(responseData, 0, length);
                    readData = returnData ?? "";
                    if (readData.Length > 10)
                    {
                        if (Streng_butur(readData, "MsgType") == "")
                        {

                            if (readData.StartsWith("Message Failed"))
                            {
                                return (readData);
                            }
                            return (readData);
                        }
                        else
                        {
                            return (readData);

                        }
                    }
                } while (true);
            }
            catch
            {
                return ("VILLA - Tímarof í aðgerð");
            }
        }
        /// <summary>
        /// Runs one request/reply exchange. It stops the keep-alive timer, probes the link with a 4
        /// second Socket_Ping, sends the request with a five-minute timeout, reads the reply with
        /// the same timeout, records Timi_old and re-arms the timer. A probe result starting with
        /// VILLA is returned at once without sending, and the timer stays off in that case.
        /// </summary>
        public String SendToPOS(String Send_strengur)
        {
            // Könnum á ping.. 
            // athugum hvenær haft var samband síðast

            String returnStrengur; 
            returnStrengur = "";
            PING_Timer_OFF();
            DateTime timi = DateTime.Now;
            returnStrengur = Socket_Ping(4000);
            if (returnStrengur.StartsWith("VILLA"))
            {
                return (returnStrengur);
            }
            else
            {

                // Send_strengur
                returnStrengur = Socket_Send(Send_strengur, _5_MIN);
                TimeSpan residual;
                // For MsgCode 402, the method loops for 10 seconds before reading and blocks the
                // calling thread for that time. It restarts timi first, so the quick-failure
                // window below counts from the end of the wait.
                if (Streng_butur(Send_strengur, "MsgCode") == "402")
                {
                    timi = DateTime.Now;
                    residual = (DateTime.Now - timi);
                    while (residual.TotalSeconds < 10)
                    {
                        residual = (DateTime.Now - timi);
                    }
                }

                // return
                returnStrengur = Socket_Receive(_5_MIN);
                // Recorded after every reply, successful or not, for the 120 second fallback
                // window in Senda_upphaed_skilabod.
                Timi_old = DateTime.Now;

                // Sjáum hversu langur tíminn er sem það tekur að senda PING
                if ((DateTime.Now - timi).TotalSeconds < 10)
                {
                    // A connection or timeout error within 10 seconds of timi (the start of the
                    // probe, or the end of the 402 wait) triggers a 1 second Socket_Ping, which
                    // reconnects if needed. Its result is returned in place of the reply. The
                    // timer is not re-armed here, though a reconnect through Tenging arms it.
                    if (returnStrengur == "VILLA - Vantar tengingu - Reynið aftur" || returnStrengur == "VILLA - Tímarof í aðgerð")
                    {

                        returnStrengur = Socket_Ping(1000);

                        return (returnStrengur);
                    }
                }

                PING_Timer_ON(PING_sidasta);
                return (returnStrengur);
            }
        }

        #endregion
        #region Búa til nótu samskipti
        /// <summary>
        /// Counts a reply as authorised only when it has at least 60 characters, does not start
        /// with "Message Failed", has MsgType 0110, 0111, 0112, 0113, 0210 or 0410, has
        /// ResponseCode 000, 107 or 008, and has a non-empty AuthCode. The length test runs first,
        /// so the 14-character Substring never reads past a short input.
        /// </summary>
        public Boolean Faersla_heimilud(String Input_strengur)
        {
            String MsgType;
            String AuthCode;
            String ResponseCode;
            if (Input_strengur.Length < 60 || Input_strengur.Substring(0, 14) == "Message Failed")
            {
                return (false);
            }

            MsgType = Streng_butur(Input_strengur, "MsgType");
            AuthCode = Streng_butur(Input_strengur, "AuthCode");
            ResponseCode = Streng_butur(Input_strengur, "ResponseCode");

            if (MsgType == "0110" || MsgType == "0111" || MsgType == "0112" || MsgType == "0113" || MsgType == "0210" || MsgType == "0410")
            {
                if (ResponseCode == "000" || ResponseCode == "107" || ResponseCode == "008")
                {
                    if (AuthCode.Length > 0)
                    {
                        return (true);    
                    }
                    else
                    {
                        return (false);    
                    }
                }
                else
                {
                    return (false);    
                }
            }
            else
            {
                return (false);
            }
        }

        /// <summary>
        /// Reports a batch upload as accepted only for an 0810 reply whose ResponseText starts with
        /// "Good file". The reply first goes through the same length and "Message Failed" screening
        /// as Faersla_heimilud.
        /// </summary>
        public Boolean Bunki_sendur(String Input_strengur)
        {
            String MsgType;
            String ResponseText;
            if (Input_strengur.Length < 60 || Input_strengur.Substring(0, 14) == "Message Failed")
            {
                return (false);
            }

            MsgType = Streng_butur(Input_strengur, "MsgType");
            ResponseText = Streng_butur(Input_strengur, "ResponseText");

            if (MsgType == "0810")
            {
                if (ResponseText.StartsWith("Good file"))
                {
                    return (true);
                }
                else
                {
                    return (false);
                }
            }
            else
            {
                return (false);
            }
        }

        /// <summary>
        /// Replaces fixed Icelandic receipt phrases with English ones, one after another. The order
        /// matters: "UPPRUNALEG FÆRSLA" is replaced before the bare "FÆRSLA", which would otherwise
        /// leave "UPPRUNALEG TRANS". Text that does not match a listed phrase exactly, such as the
        /// lower-case "Viðskipti" line, stays as it is.
        /// </summary>
        private String Enska(String input_strengur)
        {
            input_strengur = input_strengur.Replace("ÓGILDING", "VOID");
            input_strengur = input_strengur.Replace("FÆRSLUHIRÐIR", "ACQUIRER");
            input_strengur = input_strengur.Replace("Timi", "Time");
            input_strengur = input_strengur.Replace("AFRIT", "COPY");
            input_strengur = input_strengur.Replace("SÍMGREIÐSLA", "TELEPHONE ORDER");
            input_strengur = input_strengur.Replace("EFTIRÁSKRÁNING", "CALL ISSUER");
            input_strengur = input_strengur.Replace("ENDURGREITT", "REFUND");
            input_strengur = input_strengur.Replace("UPPRUNALEG FÆRSLA", "ORGINAL TRANS");
            input_strengur = input_strengur.Replace("VIÐSKIPTI ISK", "PURCHASE ISK");
            input_strengur = input_strengur.Replace("PIN STAÐFEST", "PIN OK");
            input_strengur = input_strengur.Replace("UNDIRSKRIFT KORTHAFA", "CARDHOLDER SIGNATURE");
            input_strengur = input_strengur.Replace("UNDIRSKRIFT SÖLUAÐILA", "MERCHANT SIGNATURE");
            input_strengur = input_strengur.Replace("FÆRSLA", "TRANS");
            input_strengur = input_strengur.Replace("EINTAK SÖLUAÐILA", "MERCHANT COPY");
            input_strengur = input_strengur.Replace("EINTAK KORTHAFA", "CARDHOLDER COPY");
            input_strengur = input_strengur.Replace("ATHUGASEMD", "COMMENT");
            input_strengur = input_strengur.Replace("HEIMILD", "AUTH.NR");
            input_strengur = input_strengur.Replace("HÆTT VIÐ FÆRSLU", "TRANSACTION CANCELLED");
            input_strengur = input_strengur.Replace("EKKI HEIMILAD", "NOT AUTHORISED");
            input_strengur = input_strengur.Replace("OGILD UPPHAED", "INVALID AMOUNT");
            input_strengur = input_strengur.Replace("RANGUR SOLUADILI", "INVALID MERCHANT");
            return input_strengur;
        }

        /// <summary>
        /// Prints the merchant copy. Nota_global returns the merchant copy, "[X][X]", the
        /// cardholder copy and another "[X][X]", and the text before the first marker is used. If
        /// there is no marker, or fewer than 20 characters follow it, as in the single-copy receipt
        /// Nota_global builds for a declined reply, an error text is returned and nothing is
        /// printed.
        /// </summary>
        public String Prent_Nota_Soluaðili(String Input_strengur, int Tegund, int Tungumal, int Echo, String CV_Constant, String Random)
        {
            String Nota;
            int CutOff;
            String CutStrengur;
            String cmdStr;

            Nota = Nota_global(Input_strengur, Tegund, Tungumal);
            CutOff = Nota.IndexOf("[X][X]");
            if (CutOff == -1)
            {
                return ("Villa - Synjun");
            }
            CutStrengur = Nota.Substring(0, CutOff);
            cmdStr = Nota.Substring(CutOff + 6);
            if (cmdStr.Length < 20)
            {
                return ("Villa - Synjun");
            }
            // Converts receipt tokens and line breaks to the form sent in MiscPrint. Each CR LF
            // pair becomes ";", [N][L] becomes [F], [1][L] becomes [S], [H][L] and [2][L] become
            // [H], and the signature dashes are lengthened. For example, "[N][L]ABC" followed by
            // CR LF becomes "[F]ABC;".
            CutStrengur = CutStrengur.Replace("[N][L]", "[F]");
            CutStrengur = CutStrengur.Replace((char)13 + "" + (char)10, ";");
            CutStrengur = CutStrengur.Replace("[H][L]", "[H]");
            CutStrengur = CutStrengur.Replace("[1][L]", "[S]");
            CutStrengur = CutStrengur.Replace("[2][L]", "[H]");
            CutStrengur = CutStrengur.Replace("[N][C]", "[F][C]");
            CutStrengur = CutStrengur.Replace("X -", "X - - - - -");
            // Four extra ";" and a closing "&" are added, and Prent_lina then appends its own "&"
            // after this text.
            CutStrengur = CutStrengur + ";;;;" + '&';
            return (Prent_lina(CV_Constant, Echo, Random, CutStrengur));
        }

        /// <summary>
        /// Prints the cardholder copy: the part after the first "[X][X]", with the trailing marker
        /// removed. When fewer than 20 characters follow the first marker, as in a declined receipt
        /// whose only marker ends the text, the part before the marker is printed instead. This way
        /// a declined receipt still prints here.
        /// </summary>
        public String Prent_Nota_Korthafi(String Input_strengur, int Tegund, int Tungumal, int Echo, String CV_Constant, String Random)
        {
            String Nota;
            int CutOff;
            String CutStrengur;
            String cmdStr;

            Nota = Nota_global(Input_strengur, Tegund, Tungumal);
            CutOff = Nota.IndexOf("[X][X]");
            if (CutOff == -1)
            {
                return ("Villa - Synjun");
            }
            CutStrengur = Nota.Substring(0, CutOff);
            cmdStr = Nota.Substring(CutOff + 6);
            if (cmdStr.Length < 20)
            {
                cmdStr = CutStrengur;
            }
            cmdStr = cmdStr.Replace("[X][X]", "");
            cmdStr = cmdStr.Replace("[N][L]", "[F]");
            cmdStr = cmdStr.Replace((char)13 + "" + (char)10, ";");
            cmdStr = cmdStr.Replace("[H][L]", "[H]");
            cmdStr = cmdStr.Replace("[1][L]", "[S]");
            cmdStr = cmdStr.Replace("[2][L]", "[H]");
            cmdStr = cmdStr.Replace("[N][C]", "[F][C]");
            cmdStr = cmdStr.Replace("X -", "X - - - - -");
            cmdStr = cmdStr + ";;;;" + '&';
            return (Prent_lina(CV_Constant, Echo, Random, cmdStr));
        }
        /// <summary>
        /// Prints prepared list text. Line breaks become ";" and [N][L] becomes [O]. Text over 400
        /// characters is split at ";", and each chunk is sent as soon as it grows past 400
        /// characters, so a chunk can exceed 400 by one line. Only the reply to the last chunk is
        /// returned.
        /// </summary>
        public String Prent_Heildarlisti(String Input_strengur, int Echo, String CV_Constant, String Random)
        {
            String returnStrengur;
            Input_strengur = Input_strengur.Replace("[N][L]", "[O]");
            Input_strengur = Input_strengur.Replace((char)13 + "" + (char)10, ";");
            Input_strengur = Input_strengur + ";;;;";

            if (Input_strengur.Length > 400)
            {
                string[] words = Input_strengur.Split(';');
                String tmpStr;
                tmpStr = "";
                returnStrengur = "";
                foreach (string word in words)
                {
                    // Split removes the separators, so each piece gets its ";" back. The empty
                    // pieces from the trailing ";;;;" add their ";" the same way.
                    tmpStr = tmpStr + word + ";";
                    if (tmpStr.Length > 400)
                    {
                        returnStrengur = Prent_lina(CV_Constant, Echo, Random, tmpStr);
                        tmpStr = "";
                    }

                }
                if (tmpStr.Length > 0)
                {
                    returnStrengur = Prent_lina(CV_Constant, Echo, Random, tmpStr);
                }

            }
            else
            {
                returnStrengur = Prent_lina(CV_Constant, Echo, Random, Input_strengur);
            }
            return (returnStrengur);
        }

        /// <summary>
        /// Formats a batch reply into total-list receipt text, with [N][L] and [H][L] tokens and CR
        /// LF line ends. Any exception, such as a missing field, a MerchantName with fewer than
        /// four parts or a label over 20 characters, returns a fixed error text instead.
        /// </summary>
        public String Bunka_Nota(String Input_strengur)
        {
            try
            {
                String Input_nota;
                String MsgType;
                String BatchID;
                String StoreTerm;
                String ResponseText;
                String MerchantName;
                String MerchantID;
                String TransTime;
                String TransDate;
                String TotalList;
                //'Bunkaout lina eftir lina
                String[] faerslutegundir_array = new string[40];
                for (int j = 0; j < 40; j++)
                {
                    faerslutegundir_array[j] = "";
                }

                int teljari_listi;
                String TmpStrengurMs;

                Input_nota = "";
                MsgType = Streng_butur(Input_strengur, "MsgType");
                BatchID = Streng_butur(Input_strengur, "BatchID");
                StoreTerm = Streng_butur(Input_strengur, "StoreTerm");
                ResponseText = Streng_butur(Input_strengur, "ResponseText");
                MerchantName = Streng_butur(Input_strengur, "MerchantName");
                MerchantID = Streng_butur(Input_strengur, "MerchantID");
                TransTime = Streng_butur(Input_strengur, "TransTime");
                TransDate = Streng_butur(Input_strengur, "TransDate");
                TotalList = Streng_butur(Input_strengur, "TotalList");

                // Both conditions must hold for "" to be returned, so a long reply of any MsgType
                // is formatted, and so is a short 0810 reply.
                if (Input_strengur.Length < 60 && MsgType != "0810")
                {
                    return ("");
                }

                // MerchantName is split on backslashes and needs at least four parts. The header
                // prints parts 0 and 1, then characters 7 to 9 of part 3 followed by part 2.
                String[] MerchantName_array = MerchantName.Split('\\');

                // Only the first four time digits are used, so 1234 becomes "12:34". Date digits
                // abcdef become "ef.cd.20ab".
                TransTime = TransTime.Substring(0, 2) + ":" + TransTime.Substring(2, 2);
                TransDate = TransDate.Substring(4, 2) + '.' + TransDate.Substring(2, 2) + "." + "20" + TransDate.Substring(0, 2);

                teljari_listi = 0;
                int teljari_listi2=0;
                int i1;
                // Splits TotalList at "//": each "//" ends a segment that began after the previous
                // one, so "A/1//B/2//" gives "A/1" and "B/2". Any text after the last "//" is not
                // used.
                for (i1 = 0; i1 < TotalList.Length - 1; i1++)
                {
                    if (TotalList.Substring(i1, 2) == "//")
                    {
                        faerslutegundir_array[teljari_listi] = TotalList.Substring(teljari_listi2, i1 - teljari_listi2);
                        teljari_listi2 = i1 + 2;
                        teljari_listi = teljari_listi + 1;
                    }
                }
                Input_nota = Input_nota + "[N][L]" + MerchantName_array[0] + (char)13 + (char)10;
                Input_nota = Input_nota + "[N][L]" + MerchantName_array[1] + (char)13 + (char)10;
                Input_nota = Input_nota + "[N][L]" + MerchantName_array[3].Substring(7, 3) + " " + MerchantName_array[2] + (char)13 + (char)10;
                Input_nota = Input_nota + "[N][L]" + (char)13 + (char)10;
                Input_nota = Input_nota + "[N][L]" + TransDate + "   Timi " + TransTime + (char)13 + (char)10;
                // StoreTerm needs at least 8 characters and MerchantID at least 15. MerchantID
                // prints as its first 7 characters, a "-", and the next 8.
                Input_nota = Input_nota + "[N][L]Verslun: " + StoreTerm.Substring(0, 4) + " Tæki: " + StoreTerm.Substring(4, 4) + (char)13 + (char)10;
                Input_nota = Input_nota + "[N][L]Bunkanúmer: " + BatchID + (char)13 + (char)10;
                Input_nota = Input_nota + "[N][L]Samningsnúmer: " + MerchantID.Substring(0, 7) + '-' + MerchantID.Substring(7, 8) + (char)13 + (char)10;
                Input_nota = Input_nota + "[N][L]HEILDARLISTI" + (char)13 + (char)10;
                Input_nota = Input_nota + "[N][L]*************************************" + (char)13 + (char)10;

                // These 27 spaces serve as padding, and Substring(0, n) takes n of them, so any n
                // above 27 or below 0 throws.
                TmpStrengurMs = "                           ";
                int i;

                //  'Færslutegund 40
                String[] faerslutegund_array;
                Int32 faerslutegund_int;
                String faerslutegund_strengur;
                Int32 faerslutegund_int2;
                String faerslutegund_strengur2;

                int faerslutegund_total;
                String faerslutegund_total_str;
                int heildarupphaed;
                String heildarupphaed_str;

                for (i = 0; i < teljari_listi; i++)
                {
                    // Each segment splits on '/' into a heading at [0] followed by groups of four
                    // starting at [1], [5], [9] and [13]: label, count, amount in hundredths, and
                    // a fourth element that is not printed. Up to four rows are printed per
                    // segment, depending on how many elements there are.
                    faerslutegund_array = faerslutegundir_array[i].Split('/');

                    faerslutegund_total = 0;
                    faerslutegund_total_str = "";
                    heildarupphaed = 0;
                    heildarupphaed_str = "";

                    Input_nota = Input_nota + "[N][L]" + "-------------------------------------" + (char)13 + (char)10;

                    if (faerslutegund_array.Length > 3)
                    {
                        if (faerslutegund_array[0] != "Samtals")
                        {
                            // The acquirer name is the segment's last element with its first 13
                            // characters skipped. An element shorter than 13 characters throws.
                            Input_nota = Input_nota + "[N][L]Færsluhirðir: " + faerslutegund_array[faerslutegund_array.Length - 1].Substring(13) + (char)13 + (char)10;
                        }

                        Input_nota = Input_nota + "[N][L]" + faerslutegund_array[0].ToUpper() + (char)13 + (char)10;
                        Input_nota = Input_nota + "[N][L]" + "                    Fjöldi     Krónur" + (char)13 + (char)10;
                        Int32 faerslutegund_int_temp = Int32.Parse(faerslutegund_array[3]) / 100;
                        String faerslutegund_int_temp_str = "" + faerslutegund_int_temp;

                        // Each row is the label padded to 20 columns, then the count, then the
                        // amount right-aligned in 13 columns. Example: label "Sala", count "3" and
                        // amount "150000" give "Sala", 16 spaces, "3", 9 spaces and "1500".
                        Input_nota = Input_nota + "[N][L]" + faerslutegund_array[1] + TmpStrengurMs.Substring(0, 20 - faerslutegund_array[1].Length) + faerslutegund_array[2] + TmpStrengurMs.Substring(0, 13 - faerslutegund_int_temp_str.Length) + faerslutegund_int_temp_str + (char)13 + (char)10;

                        faerslutegund_total = Int32.Parse(faerslutegund_array[2]);

                        // Rows labelled "sala" or "ógild endurgreiðsla", in any case, add to the
                        // segment total, and every other label subtracts. For example, a Sala row
                        // of 1500 and another row of 200 give 1300. Amounts are cut to whole units
                        // by integer division, so 12399 counts as 123.
                        if (faerslutegund_array[1].ToLower() == "sala" || faerslutegund_array[1].ToLower() == "ógild endurgreiðsla")
                        {
                            heildarupphaed = faerslutegund_int_temp;
                        }
                        else
                        {
                            heildarupphaed = faerslutegund_int_temp * -1;
                        }



                    }
                    // Tökum Sölu færslu ef hún er til staðar... annars ogildu endurgreiðsluna...
                    if (faerslutegund_array.Length > 6)
                    {
                        faerslutegund_int = Int32.Parse(faerslutegund_array[7]) / 100;
                        faerslutegund_strengur = faerslutegund_int.ToString();
                        Input_nota = Input_nota + "[N][L]" + faerslutegund_array[5] + TmpStrengurMs.Substring(0, 20 - faerslutegund_array[5].Length) + faerslutegund_array[6] + TmpStrengurMs.Substring(0, 13 - faerslutegund_strengur.Length) + faerslutegund_strengur + (char)13 + (char)10;

                        faerslutegund_total = faerslutegund_total + Int32.Parse(faerslutegund_array[6]);

                        if (faerslutegund_array[5].ToLower() == "sala" || faerslutegund_array[5].ToLower() == "ógild endurgreiðsla")
                        {
                            heildarupphaed = heildarupphaed + faerslutegund_int;
                        }
                        else
                        {
                            heildarupphaed = heildarupphaed + (faerslutegund_int * -1);
                        }


                    }
                    // 'Eina í viðbót ef klárir
                    if (faerslutegund_array.Length > 10)
                    {
                        faerslutegund_int2 = Int32.Parse(faerslutegund_array[11]) / 100;
                        faerslutegund_strengur2 = faerslutegund_int2.ToString();
                        Input_nota = Input_nota + "[N][L]" + faerslutegund_array[9] + TmpStrengurMs.Substring(0, 20 - faerslutegund_array[9].Length) + faerslutegund_array[10] + TmpStrengurMs.Substring(0, 13 - faerslutegund_strengur2.Length) + faerslutegund_strengur2 + (char)13 + (char)10;

                        faerslutegund_total = faerslutegund_total + Int32.Parse(faerslutegund_array[10]);

                        if (faerslutegund_array[9].ToLower() == "sala" || faerslutegund_array[9].ToLower() == "ógild endurgreiðsla")
                        {
                            heildarupphaed = heildarupphaed + faerslutegund_int2;
                        }
                        else
                        {
                            heildarupphaed = heildarupphaed + (faerslutegund_int2 * -1);
                        }
                    }
                    // 'Eina í viðbót ef klárir
                    if (faerslutegund_array.Length > 14)
                    {
                        faerslutegund_int2 = Int32.Parse(faerslutegund_array[15]) / 100;
                        faerslutegund_strengur2 = faerslutegund_int2.ToString();
                        Input_nota = Input_nota + "[N][L]" + faerslutegund_array[13] + TmpStrengurMs.Substring(0, 20 - faerslutegund_array[13].Length) + faerslutegund_array[14] + TmpStrengurMs.Substring(0, 13 - faerslutegund_strengur2.Length) + faerslutegund_strengur2 + (char)13 + (char)10;

                        faerslutegund_total = faerslutegund_total + Int32.Parse(faerslutegund_array[14]);

                        if (faerslutegund_array[13].ToLower() == "sala" || faerslutegund_array[13].ToLower() == "ógild endurgreiðsla")
                        {
                            heildarupphaed = heildarupphaed + faerslutegund_int2;
                        }
                        else
                        {
                            heildarupphaed = heildarupphaed + (faerslutegund_int2 * -1);
                        }
                    }

                    // 'Segjum frá heildarupphæð
                    if (faerslutegund_array[0] != "Samtals" && faerslutegund_array[0] != "Þjórfé")
                    {

                        // This total line is skipped for "Samtals" and "Þjórfé" segments. The
                        // count sum is zero-padded to four digits by adding "000" in front and
                        // keeping the last four characters, so 7 becomes "0007"; a sum over 9999
                        // keeps only its last four digits.
                        faerslutegund_total_str = faerslutegund_total.ToString();
                        faerslutegund_total_str = "000" + faerslutegund_total_str;
                        faerslutegund_total_str = faerslutegund_total_str.Substring(faerslutegund_total_str.Length - 4, 4);

                        heildarupphaed_str = heildarupphaed.ToString();

                        Input_nota = Input_nota + "[N][L]" + "          ---------------------------" + (char)13 + (char)10;
                        // "Samtals" has 7 letters, and with 17 minus 4 spaces the count ends at
                        // column 20, under the row counts. The total follows, right-aligned in 13
                        // columns.
                        Input_nota = Input_nota + "[N][L]" + "Samtals" + TmpStrengurMs.Substring(0, 17 - faerslutegund_total_str.Length) + faerslutegund_total_str + TmpStrengurMs.Substring(0, 13 - heildarupphaed_str.Length) + heildarupphaed_str + (char)13 + (char)10;
                    }
                    if (faerslutegund_array[0] == "Þjórfé")
                    {
                        // A "Þjórfé" segment prints one line from the amount at [1], divided by
                        // 100.
                        faerslutegund_int = Int32.Parse(faerslutegund_array[1]) / 100;
                        faerslutegund_strengur = faerslutegund_int.ToString();
                        Input_nota = Input_nota + "[N][L]" + "Þjórfé upphæð           " + TmpStrengurMs.Substring(0, 13 - faerslutegund_strengur.Length) + faerslutegund_strengur + (char)13 + (char)10;
                    }
                    // A segment whose third-from-last element is "samtals" gets a total line built
                    // from its last two elements: the count and the amount in hundredths.
                    if (faerslutegund_array.Length > 4 && faerslutegund_array[faerslutegund_array.Length - 3].ToLower() == "samtals")
                    {
                        faerslutegund_int = Int32.Parse(faerslutegund_array[faerslutegund_array.Length - 1]) / 100;
                        faerslutegund_strengur = faerslutegund_int.ToString();
                        Input_nota = Input_nota + "[N][L]" + "-------------------------------------" + (char)13 + (char)10;
                        Input_nota = Input_nota + "[N][L]" + "Samtals             " + faerslutegund_array[faerslutegund_array.Length - 2] + TmpStrengurMs.Substring(0, 13 - faerslutegund_strengur.Length) + faerslutegund_strengur + (char)13 + (char)10;
                    }
                }
                // 'Tökum svarið sem kom frá posa
                if (ResponseText.Length > 0)
                {
                    // The terminal's ResponseText ends the list. The "Good file" prefix, the same
                    // test Bunki_sendur uses, selects the success lines; anything else selects the
                    // failure heading.
                    Input_nota = Input_nota + "[N][L]" + "-------------------------------------" + (char)13 + (char)10;
                    Input_nota = Input_nota + "[N][L]" + "SVAR:" + (char)13 + (char)10;
                    Input_nota = Input_nota + "[N][L]" + ResponseText + (char)13 + (char)10;
                    if (ResponseText.StartsWith("Good file"))
                    {
                        Input_nota = Input_nota + "[H][L]" + "BUNKI SENDUR" + (char)13 + (char)10;
                        Input_nota = Input_nota + "[N][L]" + "POSI TÓMUR OG TILBÚINN TIL NOTKUNAR" + (char)13 + (char)10;
                    }
                    else
                    {
                        Input_nota = Input_nota + "[H][L]" + "INNSENDINGARVILLA" + (char)13 + (char)10;
                    }
                }
                return (Input_nota);
            }
            catch (Exception _e)
            {
                return ("VILLA-HEILDARLISTI EKKI TIL");
            }
        }
        /// <summary>
        /// Returns Nota_global's text with the [1][L] and [2][L] tokens turned into [N][L]. Unlike
        /// the Prent_ methods, it neither splits the copies nor sends anything.
        /// </summary>
        public String Nota(String Input_strengur, int Tegund, int Tungumal)
        {
            String Nota;
            Nota = "";
            Nota = Nota_global(Input_strengur, Tegund, Tungumal);
            Nota = Nota.Replace("[1][L]", "[N][L]");
            Nota = Nota.Replace("[2][L]", "[N][L]");
            return (Nota);
        }


        /// <summary>
        /// Builds receipt text from one transaction reply: a header, an amount body, lines that
        /// differ per copy, and a footer. An approved reply (ResponseCode 000, 107 or 008 with an
        /// AuthCode) yields the merchant copy, "[X][X]", the cardholder copy and a second "[X][X]".
        /// Any other reply yields a single copy that ends in "[X][X]" and shows the response.
        /// Tegund 1 adds the merchant name header, and Tegund 1 or 2 adds blank lines.
        /// </summary>
        private String Nota_global(String Input_strengur, int Tegund, int Tungumal)
        {
            // Tegundir:
            // 0 Færslulisti
            // 1 Eintak söluaðila
            // 2 Eintak korthafa
            if (Input_strengur.Length < 60 || Input_strengur.Substring(0, 14) == "Message Failed")
            {
                return ("");
            }
            Int64 TransAmount = 0;

            String NotaHaus = "";
            String Nota = "";
            String Input_nota = "";
            String NotaFotur = "";
            String NotaSolut = "";
            String NotaKorth = "";
            String NotaKorthafi = "";

            Boolean Skrifada = false;

            String MsgType;
            MsgType = Streng_butur(Input_strengur, "MsgType");
            if (MsgType == "")
            {
                return ("");
            }

            String CardNumber;
            CardNumber = Streng_butur(Input_strengur, "CardNumber");
            // A missing or unreadable TransAmount leaves 0. The amount is then cut to whole units
            // by integer division, so 150075 becomes 1500.
            try
            {
                TransAmount = Int64.Parse(Streng_butur(Input_strengur, "TransAmount"));
            }
            catch { }
            TransAmount = TransAmount / 100;
            String TransAmountNoDecimal = TransAmount.ToString();
            String MsgID = Streng_butur(Input_strengur, "MsgID");
            String OrigMsgID = Streng_butur(Input_strengur, "OrigMsgID");
            String TransTime = Streng_butur(Input_strengur, "TransTime");
            String TransDate = Streng_butur(Input_strengur, "TransDate");
            String PODSC = Streng_butur(Input_strengur, "PODSC");
            String FuncCode = Streng_butur(Input_strengur, "FuncCode");
            String AcquirerName = Streng_butur(Input_strengur, "AcquirerName");
            String TransID = Streng_butur(Input_strengur, "TransID");
            String AuthCode = Streng_butur(Input_strengur, "AuthCode");
            String ResponseCode = Streng_butur(Input_strengur, "ResponseCode");
            String TerminalID = Streng_butur(Input_strengur, "TerminalID");
            String MerchantXID = Streng_butur(Input_strengur, "MerchantXID");
            String MerchantName = Streng_butur(Input_strengur, "MerchantName");
            String CardName = Streng_butur(Input_strengur, "CardName");
            String StoreTerm = Streng_butur(Input_strengur, "StoreTerm");
            String SoftVers = Streng_butur(Input_strengur, "SoftVers");
            String ResponseText = Streng_butur(Input_strengur, "ResponseText");
            String BatchID = Streng_butur(Input_strengur, "BatchID");
            String AID = Streng_butur(Input_strengur, "AID");
            String ICCData = Streng_butur(Input_strengur, "ICCData");
            String OrigTranType = Streng_butur(Input_strengur, "OrigTranType");
            String Foreign = Streng_butur(Input_strengur, "Foreign");
            String Tips = Streng_butur(Input_strengur, "Tips");
            String DCCamtChr = Streng_butur(Input_strengur, "DCCamtChr");
            String DCCamtFee = Streng_butur(Input_strengur, "DCCamtFee");
            String DCCcnvRat = Streng_butur(Input_strengur, "DCCcnvRat");
            String DCCbilCurName = Streng_butur(Input_strengur, "DCCbilCurName");
            String DCCdisclaimer = Streng_butur(Input_strengur, "DCCdisclaimer");

            Int64 TipsInt = 0;
            if (Tips.Length > 0)
            {
                // Once present, Tips must be numeric; otherwise Int64.Parse throws, and nothing in
                // this method catches it.
                TipsInt = Int64.Parse(Streng_butur(Input_strengur, "Tips"));
                TipsInt = TipsInt / 100;
            }

            if (OrigTranType == "")
            {
                // An absent OrigTranType defaults to "ÓGILDING", which is printed as the heading
                // of an 0410 receipt.
                OrigTranType = "ÓGILDING";
            }
            // A reply starting with "Duplicate&" is printed as a copy with an extra line. The
            // input is already known to have at least 60 characters, so this Substring stays in
            // range.
            if (Input_strengur.Substring(0, 10) == "Duplicate&")
            {
                Skrifada = true;
            }
            // Replies whose ResponseText starts with VILLA, and 0112 replies, produce no receipt
            // at all.
            if (ResponseText.StartsWith("VILLA"))
            {
                return ("");
            }

            if (MsgType == "0112")
            {
                return ("");
            }

            String[] MerchantName_array = MerchantName.Split('\\');

            // TransTime needs at least 4 characters and TransDate at least 6; otherwise Substring
            // throws to the caller.
            TransTime = TransTime.Substring(0, 2) + ":" + TransTime.Substring(2, 2);
            TransDate = TransDate.Substring(4, 2) + '.' + TransDate.Substring(2, 2) + "." + "20" + TransDate.Substring(0, 2);

            if (Tegund == 1)
            {
                NotaHaus = NotaHaus + "[N][L]" + MerchantName_array[0] + (char)13 + (char)10;
                NotaHaus = NotaHaus + "[N][L]" + MerchantName_array[1] + (char)13 + (char)10;
                NotaHaus = NotaHaus + "[N][L]" + MerchantName_array[3].Substring(7, 3) + " " + MerchantName_array[2] + (char)13 + (char)10;
                NotaHaus = NotaHaus + "[N][L]" + (char)13 + (char)10;
            }
            // Every copy's header starts with the card name in [2][L] style, then the acquirer,
            // the date and time, and the card number as the terminal sent it.
            NotaHaus = NotaHaus + "[2][L]" + CardName + (char)13 + (char)10;
            NotaHaus = NotaHaus + "[N][L]FÆRSLUHIRÐIR: " + AcquirerName + (char)13 + (char)10;
            NotaHaus = NotaHaus + "[N][L]" + TransDate + "   Timi " + TransTime + (char)13 + (char)10;
            NotaHaus = NotaHaus + "[N][L]" + CardNumber + (char)13 + (char)10;

            // Inserts thousands dots: 1234567 becomes "1.234.567" and 15000 becomes "15.000".
            // After the first rewrite the text is longer than 6 characters, so the second rule
            // does not apply to it. Amounts under 1000 are left unchanged.
            if (TransAmountNoDecimal.Length > 6)
            {
                TransAmountNoDecimal = TransAmountNoDecimal.Substring(0, TransAmountNoDecimal.Length - 6) + "." + TransAmountNoDecimal.Substring(TransAmountNoDecimal.Length - 6, 3) + "." + TransAmountNoDecimal.Substring(TransAmountNoDecimal.Length - 3, 3);
            }
            if (TransAmountNoDecimal.Length > 3 && TransAmountNoDecimal.Length < 7)
            {
                TransAmountNoDecimal = TransAmountNoDecimal.Substring(0, TransAmountNoDecimal.Length - 3) + "." + TransAmountNoDecimal.Substring(TransAmountNoDecimal.Length - 3, 3);
            }

            // For these transaction types, and for duplicates, a blank line comes before the
            // centred heading, but only for Tegund 1 or 2.
            if (MsgType == "0111" || MsgType == "0113" || MsgType == "0210" || MsgType == "0410" || Skrifada)
            {
                if (Tegund == 1 || Tegund == 2)
                {
                    NotaHaus = NotaHaus + "[N][L]" + (char)13 + (char)10;
                }
            }


            if (Skrifada)
            {
                NotaHaus = NotaHaus + "[N][C]AFRIT" + (char)13 + (char)10;
            }

            if (MsgType == "0111")
            {
                NotaHaus = NotaHaus + "[N][C]SÍMGREIÐSLA" + (char)13 + (char)10;
            }
            if (MsgType == "0113")
            {
                NotaHaus = NotaHaus + "[N][C]EFTIRÁSKRÁNING" + (char)13 + (char)10;
            }
            if (MsgType == "0210")
            {
                NotaHaus = NotaHaus + "[N][C]ENDURGREITT" + (char)13 + (char)10;
            }

            // Reversal receipts show OrigTranType as the heading, followed by the original
            // transaction number.
            if (MsgType == "0410")
            {
                NotaHaus = NotaHaus + "[N][C]" + OrigTranType + (char)13 + (char)10;
                NotaHaus = NotaHaus + "[N][L]UPPRUNALEG FÆRSLA: " + OrigMsgID + (char)13 + (char)10;
            }

            if (Tegund == 1 || Tegund == 2)
            {
                NotaHaus = NotaHaus + "[N][L]" + (char)13 + (char)10;
            }

            // 'Svar ef samþykkt
            if (ResponseCode == "000" || ResponseCode == "107" || ResponseCode == "008")
            {
                if (AuthCode.Length > 0)
                {
                    // The DCC layout is used only when all five DCC fields are present; otherwise
                    // a single ISK amount line is printed.
                    if (DCCamtChr.Length > 0 && DCCamtFee.Length > 0 && DCCbilCurName.Length > 0 && DCCcnvRat.Length > 0 && DCCdisclaimer.Length > 0)
                    {

                        // Reikna út hluta til að rugla ekki með á nótunni og setja inn kommur og punkta
                        decimal DCCamtChr_tmp = decimal.Parse(DCCamtChr) / 100;
                        DCCamtChr = DCCamtChr_tmp.ToString();
                        DCCamtFee = (decimal.Parse(DCCamtFee) / 100).ToString();
                        // The first digit of DCCcnvRat gives the number of decimal places for the
                        // remaining digits, so "31234567" becomes 1234567 / 10^3 = 1234.567.
                        // DCCamtChr and DCCamtFee are divided by 100, and all three are printed
                        // with the current culture's ToString.
                        long CCcnvRatPow = Int64.Parse(DCCcnvRat.Substring(0, 1));
                        double DCCcnvRat_Tmp2 = (double.Parse(DCCcnvRat.Substring(1, DCCcnvRat.Length - 1)) / Math.Pow(10, CCcnvRatPow));
                        DCCcnvRat = DCCcnvRat_Tmp2.ToString();

                        Input_nota = "[N][L]Purchase Amount  ISK" + TransAmountNoDecimal.PadLeft(15, ' ') + (char)13 + (char)10;
                        Input_nota = Input_nota + "[N][L]Exchange rate " + DCCbilCurName + "/ISK" + DCCcnvRat.PadLeft(14, ' ') + (char)13 + (char)10;
                        Input_nota = Input_nota + "[N][L]" + (char)13 + (char)10;
                        Input_nota = Input_nota + "[N][L]Purchase Amount  " + DCCbilCurName + DCCamtChr.PadLeft(15, ' ') + (char)13 + (char)10;
                        Input_nota = Input_nota + "[N][L]Commission fee   " + DCCbilCurName + DCCamtFee.PadLeft(15, ' ') + (char)13 + (char)10;
                        Input_nota = Input_nota + "[N][L]" + (char)13 + (char)10;
                        Input_nota = Input_nota + "[N][L]Transaction Amount" + (char)13 + (char)10;
                        Input_nota = Input_nota + "[H][L]" + DCCbilCurName + DCCamtChr.PadLeft(32, ' ') + (char)13 + (char)10;
                        Input_nota = Input_nota + "[N][L]Viðskipti" + (char)13 + (char)10;
                        Input_nota = Input_nota + "[H][L]" + "ISK" + TransAmountNoDecimal.PadLeft(32, ' ') + (char)13 + (char)10;
                        Input_nota = Input_nota + "[N][L]" + (char)13 + (char)10;

                        // Wraps the disclaimer at spaces. mchar counts the characters since the
                        // start of the line, and the first whitespace reached after more than 30
                        // of them ends a line without that space, which nchar then skips. Example:
                        // a 70-character text with spaces at 35 and 50 gives a 35-character line
                        // and a final line of the remaining 34 characters. Text with no space
                        // after the first 30 characters stays on one long line.
                        int nchar = 0;
                        int mchar = 0;
                        int charlen = 30;
                        for (int z = 0; z < DCCdisclaimer.Length; z++)
                        {
                            if (Char.IsWhiteSpace(DCCdisclaimer[z]) && mchar > charlen)
                            {

                                Input_nota = Input_nota + "[N][L]" + DCCdisclaimer.Substring(nchar, mchar) + (char)13 + (char)10;
                                nchar = nchar + mchar + 1;
                                mchar = 0;

                            }
                            else
                            {
                                mchar += 1;
                            }
                        }
                        Input_nota = Input_nota + "[N][L]" + DCCdisclaimer.Substring(nchar, mchar) + (char)13 + (char)10;

                    }
                    else
                    {
                        // Without DCC, the amount is a single [H][L] line with the dotted ISK
                        // amount.
                        Input_nota = "[H][L]VIÐSKIPTI ISK  " + TransAmountNoDecimal + (char)13 + (char)10;

                    }
                    if (Tegund == 1 || Tegund == 2)
                    {
                        Input_nota = Input_nota + "[N][L]" + (char)13 + (char)10;
                    }

                    // For these sale types, PODSC selects the copy lines. If character 7 is "1",
                    // the PIN line is added to the merchant copy only. Otherwise, if character 6
                    // is "8", the "VISA SNERTILAUST" line is added to both copies. Otherwise, the
                    // merchant copy gets a cardholder signature line. PODSC must have at least 8
                    // characters.
                    if (MsgType == "0110" || MsgType == "0111" || MsgType == "0113")
                    {
                        if (PODSC.Substring(7, 1) == "1")
                        {
                            NotaSolut = Input_nota;

                            NotaSolut = NotaSolut + "[N][L]PIN STAÐFEST" + (char)13 + (char)10;
                            NotaSolut = NotaSolut + "[N][L]" + (char)13 + (char)10;

                            NotaKorth = Input_nota;

                            NotaKorth = NotaKorth + "[N][L]" + (char)13 + (char)10;
                        }
                        else if (PODSC.Substring(6, 1) == "8")
                        {
                            NotaSolut = Input_nota;

                            NotaSolut = NotaSolut + "[N][L]VISA SNERTILAUST" + (char)13 + (char)10;
                            NotaSolut = NotaSolut + "[N][L]" + (char)13 + (char)10;

                            NotaKorth = Input_nota;

                            NotaKorth = NotaKorth + "[N][L]VISA SNERTILAUST" + (char)13 + (char)10;
                            NotaKorth = NotaKorth + "[N][L]" + (char)13 + (char)10;
                        }
                        else
                        {
                            NotaSolut = Input_nota;

                            NotaSolut = NotaSolut + "[N][L]" + (char)13 + (char)10;
                            NotaSolut = NotaSolut + "[1][L]X - - - - - - - - - - - - - - - - - " + (char)13 + (char)10;
                            if (Tegund == 1 || Tegund == 2)
                            {
                                NotaSolut = NotaSolut + "[N][C]UNDIRSKRIFT KORTHAFA" + (char)13 + (char)10;
                                NotaSolut = NotaSolut + "[N][L]" + (char)13 + (char)10;
                            }

                            NotaKorth = Input_nota;
                        }
                    }
                    // Refund receipts put the signature line on the cardholder copy, captioned for
                    // the merchant's signature.
                    if (MsgType == "0210")
                    {
                        NotaKorth = Input_nota;
                        NotaSolut = Input_nota;
                        if (PODSC.Substring(6, 1) == "8")
                        {
                            NotaSolut = NotaSolut + "[N][L]VISA SNERTILAUST" + (char)13 + (char)10;
                            NotaSolut = NotaSolut + "[N][L]" + (char)13 + (char)10;

                            NotaKorth = NotaKorth + "[N][L]VISA SNERTILAUST" + (char)13 + (char)10;
                            NotaKorth = NotaKorth + "[N][L]" + (char)13 + (char)10;
                        }
                        NotaKorth = NotaKorth + "[N][L]" + (char)13 + (char)10;
                        NotaKorth = NotaKorth + "[1][L]X - - - - - - - - - - - - - - - - - " + (char)13 + (char)10;
                        NotaKorth = NotaKorth + "[N][C]UNDIRSKRIFT SÖLUAÐILA" + (char)13 + (char)10;
                    }
                    // For a reversal whose OrigTranType is "ÓGILD ENDURGREIÐSLA", the cardholder
                    // signs the merchant copy; for any other reversal, the merchant signs the
                    // cardholder copy.
                    if (MsgType == "0410")
                    {
                        if (OrigTranType == "ÓGILD ENDURGREIÐSLA")
                        {
                            NotaSolut = Input_nota;
                            NotaSolut = NotaSolut + "[N][L]" + (char)13 + (char)10;
                            NotaSolut = NotaSolut + "[N][L]X - - - - - - - - - - - - - - - - - " + (char)13 + (char)10;
                            NotaSolut = NotaSolut + "[1][C]UNDIRSKRIFT KORTHAFA" + (char)13 + (char)10;
                            NotaSolut = NotaSolut + "[N][L]" + (char)13 + (char)10;

                            NotaKorth = Input_nota;
                            NotaKorth = NotaKorth + "[N][L]" + (char)13 + (char)10;
                        }
                        else
                        {
                            NotaKorth = Input_nota;
                            NotaKorth = NotaKorth + "[N][L]" + (char)13 + (char)10;
                            NotaKorth = NotaKorth + "[1][L]X - - - - - - - - - - - - - - - - - " + (char)13 + (char)10;
                            NotaKorth = NotaKorth + "[N][C]UNDIRSKRIFT SÖLUAÐILA" + (char)13 + (char)10;
                            NotaKorth = NotaKorth + "[N][L]" + (char)13 + (char)10;

                            NotaSolut = Input_nota;
                            NotaSolut = NotaSolut + "[N][L]" + (char)13 + (char)10;
                        }
                    }

                    // Both copies share these footer lines: batch, merchant, store/terminal and
                    // terminal IDs; then AID, software version and PODSC characters 0 to 3; then
                    // PODSC characters 5 to 7, FuncCode, MsgID, ResponseText and AuthCode.
                    NotaFotur = "[1][L]B" + BatchID + " S" + MerchantXID + " " + StoreTerm + " " + TerminalID + (char)13 + (char)10;

                    NotaFotur = NotaFotur + "[1][L]" + AID + " " + SoftVers + " " + PODSC.Substring(0, 4) + (char)13 + (char)10;

                    NotaFotur = NotaFotur + "[1][L]" + PODSC.Substring(5, 3) + " " + FuncCode + " FÆRSLA: " + MsgID + "  " + ResponseText + " " + AuthCode + (char)13 + (char)10;
                    String EMVStr;
                    EMVStr = "";
                    String TipsStr;
                    TipsStr = "";
                    // An extra footer line appears only when ICCData or Tips is present, and tips
                    // print in whole units after a "T".
                    if (ICCData.Length > 0)
                    {
                        EMVStr = "TC: " + ICCData;
                    }
                    if (Tips.Length > 0)
                    {
                        TipsStr = "          T" + TipsInt;
                    }
                    if (EMVStr.Length > 0 || TipsStr.Length > 0)
                    {
                        NotaFotur = NotaFotur + "[N][L]" + EMVStr + TipsStr + (char)13 + (char)10;
                    }
                    if (Tegund == 1 || Tegund == 2)
                    {
                        NotaFotur = NotaFotur + "[N][L]" + (char)13 + (char)10;
                    }
                    // The "[X][X]" marker after each copy is what the Prent_Nota_ methods split
                    // on. Only the cardholder copy is translated, so the merchant copy stays in
                    // Icelandic.
                    Nota = NotaHaus + NotaSolut + NotaFotur;
                    Nota = Nota + "[N][C]EINTAK SÖLUAÐILA" + (char)13 + (char)10;
                    Nota = Nota + "[X][X]" + (char)13 + (char)10;

                    NotaKorthafi = NotaHaus + NotaKorth + NotaFotur;
                    NotaKorthafi = NotaKorthafi + "[N][C]EINTAK KORTHAFA" + (char)13 + (char)10;
                    NotaKorthafi = NotaKorthafi + "[X][X]" + (char)13 + (char)10;
                    if ((Tungumal == 3 && Foreign == "1") || Tungumal == 2)
                    {
                        NotaKorthafi = Enska(NotaKorthafi);
                    }
                    Nota = Nota + NotaKorthafi;
                    return (Nota);
                }
            }

            //'Ekkert ResponseCode = 000... þ.e.a.s. færsla illa gerð af einhverjum ástæðum...
            Nota = NotaHaus;
            // This layout is used for declined or incomplete replies: the header, an amount of 0,
            // the response code and text, the footer IDs and the whole-unit amount after "U". It
            // closes with a single "[X][X]" and no line break, so there is only one copy, and the
            // whole text is translated when English applies.
            Nota = Nota + "[H][L]VIÐSKIPTI ISK     0" + (char)13 + (char)10;
            Nota = Nota + "[N][L]" + (char)13 + (char)10;
            Nota = Nota + "[N][C]ATHUGASEMD" + (char)13 + (char)10;
            if (ResponseCode.Length > 0)
            {
                Nota = Nota + "[N][C]" + ResponseCode + " " + ResponseText + (char)13 + (char)10;
            }
            else
            {
                Nota = Nota + "[N][C]" + ResponseText + (char)13 + (char)10;
            }

            Nota = Nota + "[N][L]" + (char)13 + (char)10;
            Nota = Nota + "[1][L]B" + BatchID + " S" + MerchantXID + " " + StoreTerm + " " + TerminalID + (char)13 + (char)10;
            Nota = Nota + "[1][L]U" + TransAmount + (char)13 + (char)10;
            Nota = Nota + "[N][L]" + (char)13 + (char)10;
            Nota = Nota + "[N][C]EINTAK KORTHAFA" + (char)13 + (char)10;
            Nota = Nota + "[N][L]" + (char)13 + (char)10;
            Nota = Nota + "[X][X]";
            if ((Tungumal == 3 && Foreign == "1") || Tungumal == 2)
            {
                Nota = Enska(Nota);
            }

            return (Nota);
        }
        /// <summary>
        /// Formats a list of transaction records separated by '#' into transaction-list receipt
        /// text. Only records with MsgCode 0402 are used: the first one supplies the header and is
        /// not printed as a transaction, and each later one adds a block of lines. A record with
        /// MsgCode 0403 ends the list at once, and all other records are skipped.
        /// </summary>
        public String FaerslulistaFormat(String Input_strengur)
        {
            String returnStrengur;
            returnStrengur = "";
            String[] faerslur;
            faerslur = Input_strengur.Split('#');
            int i = 1;
            String Linustrengur = "-----------------------------------------";
            String tmpStr = " ";
            foreach (String faersla in faerslur)
            {
                String CardNumber = Streng_butur(faersla, "CardNumber");
                String MsgID = Streng_butur(faersla, "MsgID");
                String TransType = Streng_butur(faersla, "TransType");
                String TransType_str = "";
                String MsgCode = Streng_butur(faersla, "MsgCode");
                String OrigMsgID = Streng_butur(faersla, "OrigMsgID");
                String TransTime = Streng_butur(faersla, "TransTime");
                String TransDate = Streng_butur(faersla, "TransDate");
                String CurrTime = Streng_butur(faersla, "CurrTime");
                String CurrDate = Streng_butur(faersla, "CurrDate");
                String PODSC = Streng_butur(faersla, "PODSC");
                String FuncCode = Streng_butur(faersla, "FuncCode");
                String AcquirerName = Streng_butur(faersla, "AcquirerName");
                String TransID = Streng_butur(faersla, "TransID");
                String AuthCode = Streng_butur(faersla, "AuthCode");
                String ResponseCode = Streng_butur(faersla, "ResponseCode");
                String TerminalID = Streng_butur(faersla, "TerminalID");
                // This variable is read from the MerchantID field, whereas Nota_global reads the
                // MerchantXID field.
                String MerchantXID = Streng_butur(faersla, "MerchantID");
                String MerchantName = Streng_butur(faersla, "MerchantName");
                String CardName = Streng_butur(faersla, "CardName");
                String StoreTerm = Streng_butur(faersla, "StoreTerm");
                String SoftVers = Streng_butur(faersla, "SoftVers");
                String ResponseText = Streng_butur(faersla, "ResponseText");
                String BatchID = Streng_butur(faersla, "BatchID");
                String AID = Streng_butur(faersla, "AID");
                String ICCData = Streng_butur(faersla, "ICCData");
                String OrigTranType = Streng_butur(faersla, "OrigTranType");
                String Foreign = Streng_butur(faersla, "Foreign");
                String Tips = Streng_butur(faersla, "Tips");

                Int64 TipsInt = 0;
                if (Tips.Length > 0)
                {
                    TipsInt = Int64.Parse(Streng_butur(faersla, "Tips"));
                    TipsInt = TipsInt / 100;
                }


                if (MsgCode == "0402")
                {
                    // i starts at 1 and is cleared by the first 0402 record, so the header is
                    // written only once.
                    if (i == 1)
                    {
                        i = 0;
                        String[] MerchantName_array = MerchantName.Split('\\');
                        CurrTime = CurrTime.Substring(0, 2) + ":" + CurrTime.Substring(2, 2);
                        CurrDate = CurrDate.Substring(4, 2) + '.' + CurrDate.Substring(2, 2) + "." + "20" + CurrDate.Substring(0, 2);

                        returnStrengur = returnStrengur + "[N][L]" + MerchantName_array[0] + (char)13 + (char)10;
                        returnStrengur = returnStrengur + "[N][L]" + MerchantName_array[1] + (char)13 + (char)10;
                        returnStrengur = returnStrengur + "[N][L]" + MerchantName_array[3].Substring(7, 3) + " " + MerchantName_array[2] + (char)13 + (char)10;
                        returnStrengur = returnStrengur + "[N][L]" + (char)13 + (char)10;
                        returnStrengur = returnStrengur + "[N][L]" + CurrDate + "    Tími " + CurrTime + (char)13 + (char)10;
                        returnStrengur = returnStrengur + "[N][L]Verslun: " + StoreTerm.Substring(0, 4) + " Tæki: " + StoreTerm.Substring(4, 4) + (char)13 + (char)10;
                        returnStrengur = returnStrengur + "[N][L]Bunkanúmer:" + BatchID + (char)13 + (char)10;
                        returnStrengur = returnStrengur + "[N][L]Samningsnúmer:" + (char)13 + (char)10;
                        returnStrengur = returnStrengur + "[N][R]" + MerchantXID + (char)13 + (char)10;
                        returnStrengur = returnStrengur + "[N][L]FÆRSLULISTI" + (char)13 + (char)10;
                        returnStrengur = returnStrengur + "[N][L]" + Linustrengur + (char)13 + (char)10;
                    }
                    else
                    {
                        // 'Færslur
                        Int64 TransAmountInt = 0;
                        String TransAmount = "";

                        // Every transaction record needs a numeric TransAmount; otherwise
                        // Int64.Parse throws and the exception reaches the caller. The amount
                        // prints in whole units without thousands dots.
                        TransAmountInt = Int64.Parse(Streng_butur(faersla, "TransAmount"));
                        TransAmountInt = TransAmountInt / 100;
                        TransAmount = TransAmountInt.ToString();
                        TransTime = TransTime.Substring(0, 2) + ":" + TransTime.Substring(2, 2);
                        TransDate = TransDate.Substring(4, 2) + '.' + TransDate.Substring(2, 2) + "." + "20" + TransDate.Substring(0, 2);

                        returnStrengur = returnStrengur + "[N][L]" + TransDate + tmpStr + TransTime + tmpStr + "FÆRSLUHIRÐIR: " + AcquirerName + (char)13 + (char)10;
                        returnStrengur = returnStrengur + "[N][L]" + CardName + tmpStr + CardNumber + (char)13 + (char)10;
                        returnStrengur = returnStrengur + "[N][L]" + PODSC.Substring(5, 3) + " FÆRSLA: " + MsgID + " HEIMILD: " + AuthCode + (char)13 + (char)10;
                        // Each TransType code maps to a fixed label. An unlisted code leaves the
                        // label empty, so that line starts with " ISK".
                        switch (TransType)
                        {
                            case "0100":
                                TransType_str = "VIÐSKIPTI ";
                                break;
                            case "0101":
                                TransType_str = "SÍMGREIÐSLA ";
                                break;
                            case "0103":
                                TransType_str = "EFTIRÁSKRÁNING ";
                                break;
                            case "0200":
                                TransType_str = "ENDURGREITT ";
                                break;
                            case "0400":
                                TransType_str = "ÓGILD SALA ";
                                break;
                            case "0401":
                                TransType_str = "ÓGILD ENDURGREIÐSLA ";
                                break;
                            case "0402":
                                TransType_str = "ÓGILDING ";
                                break;
                        }
                        returnStrengur = returnStrengur + "[N][L]" + TransType_str + " ISK " + TransAmount + (char)13 + (char)10;
                        returnStrengur = returnStrengur + "[N][L]" + Linustrengur + (char)13 + (char)10;
                    }
                }
                else if (MsgCode == "0403")
                {
                    // A 0403 record returns what has been built so far, and any records after it
                    // are ignored.
                    return (returnStrengur);
                }
            }
            return (returnStrengur);
        }

        #endregion
    }
}
