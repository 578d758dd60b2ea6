/*
 * Exposes a COM automation object through which a host program drives payment transactions on a
 * device, with every device call made by one shared Core instance. Setter methods only store
 * options in fields, and later calls pass those fields to Core, so options must be set before the
 * calls that read them. Each transaction method validates the amount, gets a fresh random value,
 * calls Senda_upphaed twice and hands the reply to checkResponse. checkResponse stores the reply
 * for GetValue and the print methods and fills a receipt-line queue. The host then drains that
 * queue with GetReceiptFirstLine, GetReceiptCurrentLine and GetReceiptNextLine.
 */
using System.Runtime.InteropServices;
using USIP_DLL;
using System.Collections.Generic;

namespace USIP_DLLAM
{
    /// <summary>
    /// With ClassInterfaceType.None, COM clients reach only the members declared on IDalmeroUSIP,
    /// so public methods such as checkResponse and checkTransAmount are callable from .NET but not
    /// through automation.
    /// </summary>
    [ComVisible(true),
    Guid("FC316B46-5D5D-44B2-B46D-E302E59247D7"),
    ClassInterface(ClassInterfaceType.None)]
    public class DalmeroUSIP: IDalmeroUSIP
    {
        /// <summary>
        /// Every device request goes through this single instance, so any connection state Core
        /// keeps is shared by all methods of this object.
        /// </summary>
        Core usip = new Core();
        const string automation_version = "2.6.8.2";
        /// <summary>
        /// Holds the last result in key=value&amp; form; GetValue, SendMessageDelivered and the two
        /// PosPrint methods all read it, so each transaction's reply replaces the one before it.
        /// </summary>
        private string reply = "";
        /// <summary>
        /// Queue of non-empty receipt lines; PrepareReceipt refills it and GetReceiptNextLine
        /// consumes it from the front.
        /// </summary>
        private List<string> receiptlines = new List<string>();

        /// <summary>
        /// Read only by Connect, so changing it after connecting has no effect until the next
        /// Connect.
        /// </summary>
        private int PingTime = 300;
        private int ReceiptVersion = 2;
        private string CardType = "0";
        private string CV_Constant = "4444";
        private bool CV_mandatory = false;
        private int ReceiptLanguage = 1;

        /// <summary>
        /// posprint is passed to every Senda_upphaed call, while posprintbatch is used only by
        /// SendBatch.
        /// </summary>
        private int posprint = 0;
        private int posprintbatch = 0;
        /// <summary>
        /// When false, checkResponse calls Senda_Message_delivered itself; when true, the host must
        /// call SendMessageDelivered after a transaction.
        /// </summary>
        private bool ManualMessageDelivered = false;

        /// <summary>
        /// Win32 debug output; every request, reply and receipt line is traced here for a debugger
        /// or log viewer.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        public static extern void OutputDebugString(string message);

        //** Interface - Version ******************************************

        public string GetVersion()
        {
            return automation_version;
        }

        public bool VerifyVersion(string version)
        {
            return (new System.Version(version).CompareTo(new System.Version(automation_version)) <= 0);
        }

        //** Interface - Connection ****************************************
        // --------------------------   Connection ---------------------------
        // ------------------------------------------------------------------
        public bool Connect(string address)
        {
            // Cleared first so that a failing Tenging call cannot leave an older reply visible.
            reply = "";
            OutputDebugString("USIPConnect: " + address);

            string result = usip.Tenging(address, PingTime);

            // Wrapped as a ResponseText entry so that GetVerboseResult can return the connection
            // text afterwards.
            reply = "ResponseText=" + result + "&";

            // Any result that does not start with "VILLA" counts as a successful connection.
            return (result.StartsWith("VILLA") == false) ? true : false;
        }

        // ------------------------------------------------- Disconnect ---
        // ----------------------------------------------------------------
        public void Disconnect()
        {
            OutputDebugString("USIPDisconnect");
            usip.Aftenging();
        }


        //** Interface - Setup ***************************************

        // ----------------------------------------------- SetPrintOption ---
        // -----------------------------------------------------------------
        public void SetPrintOption(int posprint)
        {
            this.posprint = posprint;
        }

        // ---------------------------------------------------- SetCVmandatory ---
        // -----------------------------------------------------------------------
        public void SetCVmandatory(bool stilling)
        {
            CV_mandatory = stilling;
        }

        // ---------------------------------------------------- SetCardType ---
        // --------------------------------------------------------------------
        public void SetCardType(string usCardType)
        {
            CardType = usCardType;
        }

        // -------------------------------------------- SetPrintOptionBatch ---
        // --------------------------------------------------------------------
        public void SetPrintOptionBatch(int posprintbatch)
        {
            this.posprintbatch = posprintbatch;
        }

        // ----------------------------------------------------- SetPingTime ---
        // --------------------------------------------------------------------
        public void SetPingTime(int PingTime)
        {
            this.PingTime = PingTime;
        }

        // ----------------------------------------------- SetReceiptVersion ---
        // ---------------------------------------------------------------------
        public void SetReceiptVersion(int ReceiptVersion)
        {
            this.ReceiptVersion = ReceiptVersion;
        }

        // --------------------------------------------------- SetCV_Constant ---
        // ----------------------------------------------------------------------
        public void SetCV_Constant(string CV_Constant)
        {
            this.CV_Constant = CV_Constant;
        }

	// --------------------------------------------------- SetReceiptLanguage ---
	// ---------------------------------------------------------------------
	public void SetReceiptLanguage(int ReceiptLanguage)
	{
		this.ReceiptLanguage = ReceiptLanguage;
	}

	// --------------------------------------------------- SetManualMessageDelivered ---
	// ----------------------------------------------------------------------
		public void SetManualMessageDelivered(bool status)
		{
			ManualMessageDelivered = status;
		}

// ------------------------------------------ checkResponse ---
// ------------------------------------------------------------
		public bool checkResponse(string result, string transamount, string Rand)
		{
			// Results that start with "VILLA" or "Message" are treated as failures. This includes
			// the amount-error strings the transaction methods pass in, so a bad amount ends here
			// without any device reply.
			if ((result.StartsWith("VILLA")==true) || (result.StartsWith("Message") == true))
			{
				reply = "ResponseText=" + result + "&";
				return false;
			}

			// Only when CV_mandatory is set, the reply's "Check" field must equal the value Core
			// computes from the reply's MsgType, the amount, CV_Constant and the same Rand the
			// request used. A mismatch turns the call into a failure even if the device reply was
			// otherwise good.
			if (CV_mandatory == true)
			{
				string responseCV = usip.Streng_butur(result, "Check");
				string msgType = usip.Streng_butur(result, "MsgType");
				string CV_byUSIP = usip.CV(msgType, transamount, CV_Constant, Rand);
				if (responseCV != CV_byUSIP)
				{
					reply = "ResponseText=VILLA - CHECK GILDI EKKI RÉTT Í SVARI&";
					return false;
				}
			}
			// Stores the raw reply so that GetValue and the PosPrint methods can read its fields.
			reply = result;
			// Builds the receipt from the reply before the delivered message is sent and the
			// result is evaluated, so receipt lines exist even when the transaction is not
			// approved.
			PrepareReceipt(usip.Nota(reply, ReceiptVersion, ReceiptLanguage));
			if (!ManualMessageDelivered)
			{
				usip.Senda_Message_delivered(reply, 0);
			}
			// The method's overall result is whatever Faersla_heimilud reports for the stored
			// reply.
			return usip.Faersla_heimilud(reply);
		}

		// --------------------------------------------------------------------
		//				Send delivered message manually
		// --------------------------------------------------------------------
		public void SendMessageDelivered()
		{
				// Uses whatever is in reply, so it must be called after the transaction and before
				// anything else replaces or clears reply.
				usip.Senda_Message_delivered(reply, 0);
		}


	// ---------------------------------------------- check transaction amount ---
		// ------------------------------------------------------------
		public bool checkTransAmount(string transAmount)
		{
			// The method never returns false; every failure is signalled by an exception that the
			// transaction methods map to an error text.
			bool result = true;
			// The amount is a digit string whose last two characters must be "00". For example,
			// "150050" fails here, while "12345600" passes. A string shorter than two characters
			// also throws ArgumentOutOfRangeException, from Substring.
			if (transAmount.Substring(transAmount.Length - 2, 2) != "00")
			{
				throw new System.ArgumentOutOfRangeException("transAmount", "Aurar í upphæð");
			}
			// A non-numeric string makes long.Parse throw FormatException, which callers catch in
			// their general branch. Valid amounts run from 100 to 9999999900, so "00" passes the
			// first test but fails here.
			if (long.Parse(transAmount) > 9999999900)
			{
				throw new System.Exception("Of há upphæð");
			}
			if (long.Parse(transAmount) < 100)
			{
				throw new System.Exception("Of lág upphæð");
			}
			return result;
		}


		// -------------------------------------------- PurchaseTransaction ---
// --------------------------------------------------------------------------
		public bool PurchaseTransaction(string transamount)
		{
			// One random value serves the request, both Senda_upphaed calls and the check-value
			// comparison in checkResponse, so it must not be regenerated between them.
			string Rand = usip.Rand();
			reply = "";
			// Clearing up front means a failed amount check leaves no receipt from an earlier
			// transaction.
			ClearReceipt();


			try
			{
				checkTransAmount(transamount);
			}
			catch (System.ArgumentOutOfRangeException)
			{
				return checkResponse("VILLA - AURAR Í UPPHÆÐ", transamount,  Rand);
			}
			catch (System.Exception)
			{
				return checkResponse("VILLA - VILLA Í UPPHÆÐ", transamount, Rand);
			}
			// First call, with flag 1, yields the text that is only logged as the request. The
			// second call, with flag 0, yields the reply that is actually evaluated. The other
			// transaction methods repeat this pattern and differ only in the code string and card
			// fields.
			string send = usip.Senda_upphaed(posprint,
											"0100", 
											transamount, 
											"", 
											"", 
											CardType,
											1, 
											CV_Constant, 
											Rand);
			OutputDebugString("USIPSend: " + send);

			string result = usip.Senda_upphaed(posprint, 
											"0100", 
											transamount, 
											"", 
											"",
											CardType,
											0, 
											CV_Constant, 
											Rand);

			OutputDebugString("USIPReply: " + result);
			// The amount given to checkResponse must match the one sent, because it enters the
			// check-value computation.
			return checkResponse(result, transamount, Rand);
		}



		// -------------------------------------------- RefundTransaction ---
		// ------------------------------------------------------------------
		public bool RefundTransaction(string transamount)
		{
			string Rand = usip.Rand();
			reply = "";
			ClearReceipt();


			try
			{
				checkTransAmount(transamount);
			}
			catch (System.ArgumentOutOfRangeException)
			{
				return checkResponse("VILLA - AURAR Í UPPHÆÐ", transamount, Rand);
			}
			catch (System.Exception)
			{
				return checkResponse("VILLA - VILLA Í UPPHÆÐ", transamount, Rand);
			}
			// Same flow as PurchaseTransaction, with the code "0200" instead of "0100".
			string send = usip.Senda_upphaed(posprint,  
											"0200", 
											transamount, 
											"", 
											"", 
											CardType,
											1, 
											CV_Constant, 
											Rand);
			OutputDebugString("USIPSend: " + send);

			string result = usip.Senda_upphaed(posprint, 
											"0200", 
											transamount, 
											"",
											"", 
											CardType,
											0, 
											CV_Constant, 
											Rand);

			OutputDebugString("USIPReply: " + result);
			return checkResponse(result, transamount, Rand);
		}



		// ---------------------------------------------- VoidTransaction ---
		// ------------------------------------------------------------------
		public bool VoidTransaction(string transamount, string cardnumbershort, string msgid)
		{
			string Rand = usip.Rand();
			reply = "";
			ClearReceipt();


			try
			{
				checkTransAmount(transamount);
			}
			catch (System.ArgumentOutOfRangeException)
			{
				return checkResponse("VILLA - AURAR Í UPPHÆÐ", transamount, Rand);
			}
			catch (System.Exception)
			{
				return checkResponse("VILLA - VILLA Í UPPHÆÐ", transamount, Rand);
			}
			// Unlike the other transaction types, this one also forwards cardnumbershort and
			// msgid, which the host supplies from an earlier transaction.
			string send = usip.Senda_upphaed(posprint, 
											"0400", 
											transamount, 
											cardnumbershort,
											msgid, 
											CardType, 
											1, 
											CV_Constant, 
											Rand);

			OutputDebugString("USIPSend: " + send);

			string result = usip.Senda_upphaed(posprint, 
											"0400", 
											transamount, 
											cardnumbershort,
											msgid, 
											CardType,
											0, 
											CV_Constant, 
											Rand);
			OutputDebugString("USIPReply: " + result);
			return checkResponse(result, transamount, Rand);
		}



		//***************************************************************





		// ------------------------------------------- MOTOTransaction ---
		// ---------------------------------------------------------------
		public bool MOTOTransaction(string transamount)
		{
			string Rand = usip.Rand();
			reply = "";
			ClearReceipt();


			try
			{
				checkTransAmount(transamount);
			}
			catch (System.ArgumentOutOfRangeException)
			{
				return checkResponse("VILLA - AURAR Í UPPHÆÐ", transamount, Rand);
			}
			catch (System.Exception)
			{
				return checkResponse("VILLA - VILLA Í UPPHÆÐ", transamount, Rand);
			}
			// Same flow as PurchaseTransaction, with the code "0101".
			string send = usip.Senda_upphaed(posprint, 
											"0101", 
											transamount, 
											"", 
											"", 
											CardType,
											1, 
											CV_Constant, 
											Rand);
			OutputDebugString("USIPSend: " + send);

			string result = usip.Senda_upphaed(posprint, 
											"0101", 
											transamount, 
											"", 
											"", 
											CardType,
											0, 
											CV_Constant, 
											Rand);

			OutputDebugString("USIPReply: " + result);
			return checkResponse(result, transamount, Rand);
		}



		// ------------------------------------------ AuthOnlyTransaction ---
		// ------------------------------------------------------------------
		public bool AuthOnlyTransaction(string transamount)
		{
			string Rand = usip.Rand();
			reply = "";
			ClearReceipt();


			try
			{
				checkTransAmount(transamount);
			}
			catch (System.ArgumentOutOfRangeException)
			{
				return checkResponse("VILLA - AURAR Í UPPHÆÐ", transamount, Rand);
			}
			catch (System.Exception)
			{
				return checkResponse("VILLA - VILLA Í UPPHÆÐ", transamount, Rand);
			}
			// Same flow as PurchaseTransaction, with the code "0102".
			string send = usip.Senda_upphaed(posprint, 
											"0102", 
											transamount, 
											"", 
											"", 
											CardType,
											1, 
											CV_Constant, 
											Rand);

			OutputDebugString("USIPSend: " + send);

			string result = usip.Senda_upphaed(posprint, 
											"0102", 
											transamount, 
											"", 
											"", 
											CardType,
											0, 
											CV_Constant, 
											Rand);

			OutputDebugString("USIPReply: " + result);
			return checkResponse(result, transamount, Rand);
		}



		// ---------------------------------------------- VoiceTransaction ---
		// ------------------------------------------------------------------
		public bool VoiceTransaction(string transamount)
		{

			string Rand = usip.Rand();
			reply = "";
			ClearReceipt();


			try
			{
				checkTransAmount(transamount);
			}
			catch (System.ArgumentOutOfRangeException)
			{
				return checkResponse("VILLA - AURAR Í UPPHÆÐ", transamount, Rand);
			}
			catch (System.Exception)
			{
				return checkResponse("VILLA - VILLA Í UPPHÆÐ", transamount, Rand);
			}

			// Same flow as PurchaseTransaction, with the code "0103".
			string send = usip.Senda_upphaed(posprint, 
											"0103", 
											transamount, 
											"", 
											"", 
											CardType,
											1, 
											CV_Constant, 
											Rand);
			OutputDebugString("USIPSend: " + send);

			string result = usip.Senda_upphaed(posprint, 
											"0103", 
											transamount, 
											"", 
											"", 
											CardType,
											0, 
											CV_Constant, 
											Rand);

			OutputDebugString("USIPReply: " + result);
			return checkResponse(result, transamount, Rand);
		}

		// ------------------------------------------ GetTransactionsLog ---
		// -----------------------------------------------------------------
		public bool GetTransactionsLog()
		{
			// Leaves reply untouched. On a "VILLA" result it returns false without clearing the
			// receipt queue, so earlier receipt lines stay readable.
			string Rand = usip.Rand();
			string result = usip.Faerslulisti(CV_Constant, Rand);
			if (result.StartsWith("VILLA"))
			{
				return false;
			}
			// The formatted listing replaces the receipt queue, so the host reads it line by line
			// like a transaction receipt.
			string receipt = usip.FaerslulistaFormat(result);

			PrepareReceipt(receipt);

			return true;
		}

		// ----------------------------------------------- GetTotalsList ---
		// -----------------------------------------------------------------
		public bool GetTotalsList()
		{
			string Rand = usip.Rand();
			// Works like GetTransactionsLog, but formats the totals with Bunka_Nota, the same
			// formatter SendBatch uses.
			string result = usip.Heildarlisti(CV_Constant, Rand);
			if (result.StartsWith("VILLA"))
			{
				return false;
			}
			string receipt = usip.Bunka_Nota(result);

			PrepareReceipt(receipt);

			return true;
		}

		// ---------------------------------- GetTransactionsLogRAW
		// -----------------------------------------------------------------
		public string GetTransactionsLogRAW()
		{
			// Returns Core's text with no error check and no formatting; a "VILLA" result is
			// returned as is.
			string Rand = usip.Rand();
			string result = usip.Faerslulisti(CV_Constant, Rand);

			return result;
		}


		// ----------------------------------------------- GetTotalsListRAW
		// -----------------------------------------------------------------
		public string GetTotalsListRAW()
		{
			string Rand = usip.Rand();
			string result = usip.Heildarlisti(CV_Constant, Rand);

			return result;
		}

		// --------------------------------------------------- LastReceipt ---
		// -------------------------------------------------------------------
		public void LastReceipt()
		{
			string Rand = usip.Rand();
			// The result is formatted without any error check, so a failure text is turned into
			// receipt lines as well.
			string result = usip.Sidasta_nota(CV_Constant, 0, Rand);
			PrepareReceipt(usip.Nota(result, ReceiptVersion, ReceiptLanguage));
		}

		// ------------------------------------------------ SendBatch ---
		// --------------------------------------------------------------
		public bool SendBatch()
		{
			string Rand = usip.Rand();
			reply = "";
			ClearReceipt();

			// Same two-step send as the transactions, using posprintbatch instead of posprint and
			// no amount.
			string Send = usip.Senda_bunka(posprintbatch, 1, CV_Constant, Rand);
			OutputDebugString("USIPSend: " + Send);

			string result = usip.Senda_bunka(posprintbatch, 0, CV_Constant, Rand);
			OutputDebugString("USIPReply: " + result);

			// Same error test as checkResponse, but there is no check-value comparison and no
			// delivered message for batches.
			if ((result.StartsWith("VILLA") == true) || (result.StartsWith("Message") == true))
			{
				reply = "ResponseText=" + result + "&";
				return false;
			}

			reply = result;
			// The receipt is built from the batch reply before Bunki_sendur decides the return
			// value.
			PrepareReceipt(usip.Bunka_Nota(reply));

			return usip.Bunki_sendur(reply);
		}

		// ----------------------------- Print lists
		// -----------------------------------------
		public string PrintTotalsList()
		{
			string Rand = usip.Rand();
			// Passes 0 as the print flag and returns Core's reply unparsed.
			string result = usip.Prenta_Heildarlista(CV_Constant, 0, Rand);

			return result;
		}
		public string PrintTransactionsLog()
		{
			string Rand = usip.Rand();
			string result = usip.Prenta_Faerslulista(CV_Constant, 0, Rand);

			return result;
		}

		// ---------------------------------------------- GetVerboseResult ---
		// -------------------------------------------------------------------
		public string GetVerboseResult()
		{
			// Returns the wrapped error or connection text after a failure; after a successful
			// transaction it returns whatever ResponseText field the device reply carries.
			return GetValue("ResponseText");
		}

		// -------------------------------------------------------- GetValue ---
		// ---------------------------------------------------------------------
		public string GetValue(string key)
		{
			// An empty reply short-circuits to "" without calling Core.
			if (reply.Length == 0)
			{ 
				return "";
			}
			return usip.Streng_butur(reply, key);
		}

		// -------------------------------------------------------- SetValue ---
		// ---------------------------------------------------------------------
		public void SetValue(string key, string value)
		{
			// Appends a pair without removing an existing one with the same key, so repeated calls
			// grow reply until ClearValues or the next request resets it.
			reply = reply + key + "=" + value + "&";
		}

		// ----------------------------------------------------- ClearValues ---
		// ---------------------------------------------------------------------
		public void ClearValues()
		{
			reply = "";
		}

		// ----------------- Receipt

		// -------------------------------------- ClearReceipt ---
		// -------------------------------------------------------
		private void ClearReceipt()
		{
			receiptlines.Clear();
		}

		// ----------------------------------------------- PrepareReceipt ---
		// ------------------------------------------------------------------
		private void PrepareReceipt(string receipt)
		{
			// Splits only on CRLF, so a lone "\n" stays inside a line. Empty pieces, including the
			// one after a trailing CRLF, are logged but not queued.
			string[] lines = receipt.Split(new string[] { "\r\n" }, System.StringSplitOptions.None);
			// Replaces rather than appends, so each receipt fully overwrites the previous one.
			receiptlines.Clear();
			foreach (string line in lines)
			{
				OutputDebugString("USIPprint: " + line); 
				if (line.Length>0)
				{
					receiptlines.Add(line);
				}
			}
		}

		// -------------------------------------- GetReceiptFirstLine ---
		// --------------------------------------------------------------
		public bool GetReceiptFirstLine()
		{
			// Only reports whether a line is waiting and does not move through the queue; it must
			// be checked before GetReceiptCurrentLine, which throws on an empty list.
			return (receiptlines.Count == 0) ? false : true;
		}

		// ----------------------------------- GetReceiptCurrentLine ---
		// -------------------------------------------------------------
		public string GetReceiptCurrentLine()
		{
			// Always the front line; it stays the same until GetReceiptNextLine removes it.
			return receiptlines[0];
		}

		// -------------------------------- GetReceiptNextLine ---
		// -------------------------------------------------------
		public bool GetReceiptNextLine()
		{
			// Reading is destructive: the shown line is dropped, so a receipt can be walked only
			// once. Calling this on an empty queue throws.
			receiptlines.RemoveAt(0);
			return (receiptlines.Count == 0) ? false : true;
		}

		// ---------------------------------------------------------------
		// New   New   New   New   New   New   New   New   New   New   New
		// ---------------------------------------------------------------

		// ------------------------------------------------------  Ping ---
		// ----------------------------------------------------------------
		public bool Ping()
		{
			// Resets reply and the receipt queue, so a successful ping leaves both empty.
			reply = "";
			ClearReceipt();

			string send = usip.Senda_PING(1);
			OutputDebugString("USIPSend: " + send);

			string result = usip.Senda_PING(0);
			OutputDebugString("USIPReply: " + result);

			if ((result.StartsWith("VILLA") == true) || (result.StartsWith("Message") == true))
			{
				reply = "ResponseText=" + result + "&";
				return false;
			}
			string msgType = usip.Streng_butur(result, "MsgType");
			// Success requires the reply's MsgType to be exactly "0810"; any other reply that is
			// not an error still gives false.
			if (msgType=="0810")
			{
				return true;
			}
			return false;
		}

		// ---------------------------------------- PosPrintMerchant ---
		// ------------------------------------------------------------
		public void PosPrintMerchant()
		{
			string Rand = usip.Rand();
				// Prints from the stored reply, so it must follow the transaction whose receipt is
				// wanted. Core's result is discarded.
				usip.Prent_Nota_Soluaðili(reply, ReceiptVersion, ReceiptLanguage, 0, CV_Constant, Rand);

		}

		// ---------------------------------------- PosPrintCardholder ---
		// ---------------------------------------------------------------
		public void PosPrintCardholder()
		{
			string Rand = usip.Rand();
			// Like PosPrintMerchant, it prints from the stored reply and discards Core's result.
			usip.Prent_Nota_Korthafi(reply, ReceiptVersion, ReceiptLanguage, 0, CV_Constant, Rand);
		}
		// --------------------------------------------------------  LinePrint ---
		// -----------------------------------------------------------------
		public bool LinePrint(string lines)
		{
			string Rand = "";
			string result = "";
			int i = 0;
			// Text longer than this is sent in several Prent_lina calls. Each chunk ends just
			// after a ';' found at index 401 to 498, or is cut at 500 characters when no ';' is
			// found there.
			int maxsize = 400;
			string line = "";
			bool printed = true;
			// Example: 1000 characters with a ';' at index 410. The first chunk is 411 characters,
			// ending at that ';', and 589 remain for the next pass.
			while (lines.Length > maxsize) {
				i = 0;
				while ( (i = i + 1)<(100) ) {
					
					// Example: 450 characters remaining. At i = 49, 450 >= 450, so maxsize becomes
					// the full length and the outer loop stops, leaving the whole remainder for
					// the final send below.
					if ((maxsize + i) + 1 >= lines.Length)
					{
						// the rest ends within reach: it goes as the last chunk
						maxsize = lines.Length;
						i = 100;
					}
					else if (lines.Substring(i+maxsize, 1) == ";" || i == 99)
					{
						// The chunk includes the ';' itself; setting i to 100 ends the inner scan
						// so the outer loop restarts on the shortened text.
						line = lines.Substring(0, (maxsize + i) + 1);
						lines = lines.Substring((maxsize + i) + 1);
						Rand = usip.Rand();
						result = usip.Prent_lina(CV_Constant, 0, Rand, line);
						// A failed chunk does not stop the remaining chunks from being sent, but
						// it makes the final result false.
						printed = printed && usip.Streng_butur(result, "MsgType") == "0810";
						i = 100;
					}
				}
			}
			Rand = usip.Rand();
			// The final or only chunk is always sent, even when the input is empty.
			result = usip.Prent_lina(CV_Constant, 0, Rand, lines);
			string msgType = usip.Streng_butur(result, "MsgType");
			// True only when every earlier chunk and this last one returned MsgType "0810".
			if (msgType == "0810" && printed)
			{
				return true;
			}
			return false;
		}
		//***************************************************************
	}

    // IDalmeroUSIP contains the module methods which are available via Automation
    // to the host programming environment. 
	[Guid("6AB5A3C1-7114-4BB0-BDDD-BBB0A9C7E1C8"),
    ComVisible(true)]
	public interface IDalmeroUSIP
	{
		// --------- Version ----------------------------------
		[DispId(5)]
		string GetVersion();

		/// <summary>
		/// Late-bound automation clients call members by these DispIds, so changing a number breaks
		/// existing callers even if the name stays the same.
		/// </summary>
		[DispId(6)]
		bool VerifyVersion(string version);

		// --------- Setup ----------------------------------

		[DispId(10)]
		bool Connect(string address);

		/// <summary>
		/// Disconnect has no result; nothing reports whether Aftenging succeeded.
		/// </summary>
		[DispId(11)]
		void Disconnect();

		/// <summary>
		/// Enables the check-value comparison in checkResponse for later transactions.
		/// </summary>
		[DispId(13)]
		void SetCVmandatory(bool stilling);

		/// <summary>
		/// Sent with every transaction request from the next call onwards.
		/// </summary>
		[DispId(14)]
		void SetCardType(string usCardType);

		/// <summary>
		/// Print option for transactions; SendBatch uses the separate batch option.
		/// </summary>
		[DispId(15)]
		void SetPrintOption(int posprint);

		/// <summary>
		/// Read only by SendBatch.
		/// </summary>
		[DispId(16)]
		void SetPrintOptionBatch(int posprintbatch);

		/// <summary>
		/// Must be set before Connect, because only Connect reads it.
		/// </summary>
		[DispId(17)]
		void SetPingTime(int PingTime);

		/// <summary>
		/// Affects receipts built by checkResponse and LastReceipt and the PosPrint calls.
		/// </summary>
		[DispId(18)]
		void SetReceiptVersion(int ReceiptVersion);

		/// <summary>
		/// Passed to nearly every device request and used in the check-value computation.
		/// </summary>
		[DispId(19)]
		void SetCV_Constant(string CV_Constant);

		/// <summary>
		/// The amount is a digit string ending in "00", from 100 to 9999999900.
		/// </summary>
		[DispId(20)]
		bool PurchaseTransaction(string transamount);

		/// <summary>
		/// Takes the same amount rules as PurchaseTransaction.
		/// </summary>
		[DispId(21)]
		bool RefundTransaction(string transamount);

		/// <summary>
		/// Also takes cardnumbershort and msgid, which no other transaction call accepts.
		/// </summary>
		[DispId(23)]
		bool VoidTransaction(string transamount, string cardnumbershort, string msgid);

		/// <summary>
		/// Takes the same amount rules as PurchaseTransaction.
		/// </summary>
		[DispId(24)]
		bool MOTOTransaction(string transamount);


		/// <summary>
		/// Takes the same amount rules as PurchaseTransaction.
		/// </summary>
		[DispId(25)]
		bool AuthOnlyTransaction(string transamount);

		/// <summary>
		/// Takes the same amount rules as PurchaseTransaction.
		/// </summary>
		[DispId(26)]
		bool VoiceTransaction(string transamount);

		/// <summary>
		/// Needed only when SetManualMessageDelivered(true) has been called.
		/// </summary>
		[DispId(27)]
		void SendMessageDelivered();

		/// <summary>
		/// Uses the batch print option and builds receipt lines from the reply.
		/// </summary>
		[DispId(40)]
		bool SendBatch();

		/// <summary>
		/// Fills the receipt queue; returns false on a "VILLA" result.
		/// </summary>
		[DispId(41)]
		bool GetTotalsList();

		/// <summary>
		/// Fills the receipt queue; returns false on a "VILLA" result.
		/// </summary>
		[DispId(42)]
		bool GetTransactionsLog();

		/// <summary>
		/// Returns Core's raw reply.
		/// </summary>
		[DispId(43)]
		string PrintTotalsList();

		/// <summary>
		/// Returns Core's raw reply.
		/// </summary>
		[DispId(44)]
		string PrintTransactionsLog();

		/// <summary>
		/// Returns unformatted text, with no error check.
		/// </summary>
		[DispId(45)]
		string GetTotalsListRAW();

		/// <summary>
		/// Returns unformatted text, with no error check.
		/// </summary>
		[DispId(46)]
		string GetTransactionsLogRAW();

		/// <summary>
		/// Shortcut for GetValue("ResponseText").
		/// </summary>
		[DispId(50)]
		string GetVerboseResult();

		/// <summary>
		/// Returns "" when no reply is stored.
		/// </summary>
		[DispId(51)]
		string GetValue(string key);

		/// <summary>
		/// Appends to the stored reply.
		/// </summary>
		[DispId(52)]
		void SetValue(string key, string value);

		/// <summary>
		/// Empties the stored reply.
		/// </summary>
		[DispId(53)]
		void ClearValues();


		/// <summary>
		/// Call before reading lines; it does not consume anything.
		/// </summary>
		[DispId(60)]
		bool GetReceiptFirstLine();

		/// <summary>
		/// Throws if the queue is empty.
		/// </summary>
		[DispId(61)]
		string GetReceiptCurrentLine();

		/// <summary>
		/// Consumes the current line.
		/// </summary>
		[DispId(62)]
		bool GetReceiptNextLine();

		/// <summary>
		/// Replaces the receipt queue even if the device returns an error.
		/// </summary>
		[DispId(63)]
		void LastReceipt();

		/// <summary>
		/// DispId 69 sits among the print members, so DispIds do not follow declaration order.
		/// </summary>
		[DispId(69)]
		bool Ping();

		/// <summary>
		/// Prints from the stored reply of the last request.
		/// </summary>
		[DispId(64)]
		void PosPrintMerchant();

		/// <summary>
		/// Prints from the stored reply of the last request.
		/// </summary>
		[DispId(65)]
		void PosPrintCardholder();

		/// <summary>
		/// Long text is split into chunks of up to 500 characters.
		/// </summary>
		[DispId(66)]
		bool LinePrint(string lines);

		/// <summary>
		/// Affects receipts built after the change.
		/// </summary>
		[DispId(67)]
		void SetReceiptLanguage(int ReceiptLanguage);

		/// <summary>
		/// When true, the host must call SendMessageDelivered itself.
		/// </summary>
		[DispId(68)]
		void SetManualMessageDelivered(bool status);

	}
}
