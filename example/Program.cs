// Does the till program's part (there is no COM here): creates each part's public classes and calls them.
// Usage: Example POS_ADDRESS AMOUNT WS_ADDRESS USER PASSWORD
//   for instance: Example localhost:5100 250000 https://localhost:5443/ apotek leyndo
using System;
using System.Text;
using SI;
using bradenex;
using ws_si_lek;
using altabex;
using ws_si_lks;
using USIP_DLLAM;

static class Program
{
    /// <summary>
    /// Main reads its five arguments by position: args[0] is the terminal address, args[1] the
    /// amount, then args[2] the web-service address, args[3] the user and args[4] the password.
    /// With fewer arguments an IndexOutOfRangeException stops the run at the first missing index,
    /// so the terminal part can finish before the web-service part fails.
    /// </summary>
    static void Main(string[] args)
    {
        // The terminal session runs in a fixed order: Connect, one purchase, read the receipt,
        // then Disconnect, all before any web-service call.
        IDalmeroUSIP pos = new DalmeroUSIP();
        // String concatenation is evaluated left to right, so Connect runs before GetVerboseResult
        // is read; the printed text therefore pairs each call's return value with the verbose
        // result read right after it.
        Console.WriteLine("Connect: " + pos.Connect(args[0]) + " - " + pos.GetVerboseResult());
        // The amount goes through as the command-line string, unparsed, for instance "250000".
        Console.WriteLine("Purchase " + args[1] + ": " + pos.PurchaseTransaction(args[1]) + " - " + pos.GetVerboseResult());
        // The do-while prints the current line before the first GetReceiptNextLine, so the first
        // line is never skipped; if GetReceiptFirstLine gives false, no receipt line is printed.
        if (pos.GetReceiptFirstLine())
            do Console.WriteLine("  " + pos.GetReceiptCurrentLine()); while (pos.GetReceiptNextLine());
        pos.Disconnect();

        // The web-service parts below only print results; failures show up as FAILED or error
        // text, and no call is skipped because an earlier one failed.
        string ws = args[2], user = args[3], password = args[4];
        // SIWrapper takes the address first, then user and password, and the user again as the
        // last argument. A null Profun prints as an empty string, because concatenating null adds
        // nothing.
        SIWrapper.Profun(out var profun, ws, user, password, user);
        Console.WriteLine("SI Profun: " + Result(profun.Result) + " radnumer_si " + profun.Profun?.radnumer_si);
        // Each of the four id numbers goes through three queries that share one input object.
        foreach (string kennitala in new[] { "0101302989", "1203894569", "2511952239", "0000000000" })
        {
            // The date is DateTime.Today, today's local date at midnight; the same inntak is
            // reused for all three calls on this id.
            var inntak = new WrapperTypes.Inntak { sendandi = user, kennitala = kennitala, dagsetning = DateTime.Today };
            SIWrapper.StadaSjuklings(out var stada, ws, user, password, inntak);
            var s = stada.StadaSjuklings;
            // When StadaSjuklings is null, only the result text is printed, and none of its fields
            // are read.
            Console.WriteLine("SI StadaSjuklings " + kennitala + ": " + Result(stada.Result) + (s == null ? "" : " sjukratryggdur " + s.sjukratryggdur
                + " " + s.skyringsjukratryggdur + ", inniliggjandi " + s.inniliggjandi + ", " + s.stada + ", " + s.heimilisfang + " " + s.postnumer + " " + s.sveitafelag));
            SIWrapper.GreidsluStada(out var greidslu, ws, user, password, inntak);
            var g = greidslu.GreidsluStada;
            Console.WriteLine("SI GreidsluStada " + kennitala + ": " + Result(greidslu.Result) + (g == null ? "" : " hlutfall " + g.hlutfall
                + ", ogreittgtk " + g.ogreittgtk + ", tilvisun " + g.tilvisun + ", dagsuppfaert " + g.dagsuppfaert.ToString("yyyy-MM-dd")));
            SIWrapper.GtkGreidsluStada(out var gtk, ws, user, password, inntak);
            var k = gtk.GreidsluStada;
            Console.WriteLine("SI GtkGreidsluStada " + kennitala + ": " + Result(gtk.Result) + (k == null ? "" : " " + k.nafn + ", fjolskylda "
                + k.nafn_fjolskyldu + ", greidslumark " + k.greidslumark + ", " + k.sveitarfelag));
        }
        // Tryggingaskra is called once, outside the per-person loop, again with the user as the
        // last argument.
        SIWrapper.Tryggingaskra(out var skra, ws, user, password, user);
        Console.WriteLine("SI Tryggingaskra: " + Result(skra.Result) + " " + skra.Tryggingaskra?.skraarheiti);
        // The returned bytes are decoded as UTF-8 and written with Write, not WriteLine, so no
        // newline is added after them.
        if (skra.Tryggingaskra != null) Console.Write(Encoding.UTF8.GetString(skra.Tryggingaskra.skra));
        // A deliberate wrong password exercises the failure branch of Result, which prints "FAILED
        // " and the trimmed message.
        SIWrapper.Profun(out var refused, ws, user, "wrong-password", user);
        Console.WriteLine("SI Profun with a wrong password: " + Result(refused.Result));

        // The htm, lek, sfr and lks interfaces take their arguments in another order than
        // SIWrapper: user, password, address, then user again.
        IHtmServiceInterface htm = new HtmService();
        var htmTest = htm.GetTestResponse(user, password, ws, user);
        // success, serialNr and ErrorMessage are joined without separators, and null parts add
        // nothing.
        Console.WriteLine("htm GetTestResponse: " + htmTest.success + " " + htmTest.test?.serialNr + htmTest.ErrorMessage);
        foreach (string kennitala in new[] { "0101302989", "1203894569" })
        {
            // Only one item code is queried for each of the two ids.
            var qa = htm.GetQuantityAuthorization(user, password, ws, user, new QAInput { ssn = kennitala, itemISO = "093024" });
            Console.WriteLine("htm GetQuantityAuthorization " + kennitala + " 093024: " + qa.success + qa.ErrorMessage + " serialNr " + qa.qaOut?.serialNr);
            // The "?? new QuantityAuthorization[0]" gives an empty array when qaOut or its
            // authorizations is null, so the loop runs zero times instead of throwing.
            foreach (var a in qa.qaOut?.authorizations ?? new QuantityAuthorization[0])
                Console.WriteLine("  " + a.authNumber + " " + a.itemName + " (" + a.itemDesc + ") " + a.refundPercent + "%, max " + a.maxRefundPerItem
                    + ", next " + a.QuantityAuthorizationOfNextAdmission + " in " + a.monthOfNextAdmission);
        }
        var sa = htm.GetSupplierAuthorization(user, password, ws, user);
        Console.WriteLine("htm GetSupplierAuthorization: " + sa.success + sa.ErrorMessage + " serialNr " + sa.saOut?.serialNr);
        // As above, a null saOut or authorizations list leaves this loop empty.
        foreach (var a in sa.saOut?.authorizations ?? new SupplierAuthorization[0])
            Console.WriteLine("  " + a.authNumber + " " + a.itemISO + " " + a.itemName + " " + a.itemDateFrom.ToString("yyyy-MM-dd") + ".." + a.itemDateTo.ToString("yyyy-MM-dd")
                + ", contract " + a.contractNumber + " " + a.contractName + " " + a.contractDateFrom.ToString("yyyy-MM-dd") + ".." + a.contractDateTo.ToString("yyyy-MM-dd"));
        Console.WriteLine("htm GetTestResponse with a wrong password: " + htm.GetTestResponse(user, "wrong-password", ws, user).ErrorMessage.Trim());

        ILekServiceInterface lek = new LekService();
        var lekTest = lek.GetTestResponse(user, password, ws, user);
        Console.WriteLine("lek GetTestResponse: " + lekTest.success + " " + lekTest.test?.serialNr + lekTest.ErrorMessage);
        // Each tuple pairs an id with the medicine codes it is priced for; the first id appears
        // twice with different codes.
        foreach (var (kennitala, medicines) in new[] { ("0101302989", new[] { "028101", "493215" }), ("1203894569", new[] { "114827" }), ("0101302989", new[] { "999999" }) })
        {
            // The PaymentInput and MedicineInput names are qualified because both ws_si_lek and
            // ws_si_lks are imported and each defines a type by those names, which would make the
            // bare names ambiguous.
            var input = new ws_si_lek.PaymentInput { employee = "0303753129", ssn = kennitala, date = DateTime.Today, siType = "L", prescriptionNr = "R-1001",
                medicinesIn = new ws_si_lek.MedicineInput[medicines.Length] };
            // Line numbers are 1-based: index 0 becomes lineNr 1. The array was sized to
            // medicines.Length, so every slot is filled.
            for (int i = 0; i < medicines.Length; i++)
                input.medicinesIn[i] = new ws_si_lek.MedicineInput { lineNr = i + 1, nordicCoding = medicines[i], doctorNr = 1234, prescriptionDate = DateTime.Today, quantity = 1 };
            var pp = lek.GetPaymentParticipation(user, password, ws, user, input);
            var po = pp.po;
            // po is the inner result; its own success and errorDesc are printed after the outer
            // success and ErrorMessage.
            Console.WriteLine("lek GetPaymentParticipation " + kennitala + " " + string.Join(",", medicines) + ": " + pp.success + pp.ErrorMessage + (po == null ? ""
                : " tokst " + po.success + " " + po.errorDesc + ", serialNr " + po.serialNr + ", insured " + po.insured + " " + po.insuredDesc + ", certificate " + po.certificate + ", " + po.status));
            // A null po or medicinesOut gives an empty array, so no line is printed.
            foreach (var m in po?.medicinesOut ?? new ws_si_lek.MedicineOutput[0])
                Console.WriteLine("  line " + m.lineNr + ": tag " + m.paymentTag + ", certificate accepted " + m.certificateAccepted + " "
                    + m.certificateDateFrom.ToString("yyyy-MM-dd") + ".." + m.certificateDateTo.ToString("yyyy-MM-dd"));
        }

        ISfrServiceInterface sfr = new SfrService();
        var sfrTest = sfr.GetTestResponse(user, password, ws, user);
        Console.WriteLine("altabex GetTestResponse: " + sfrTest.success + " " + sfrTest.test?.serialNr + sfrTest.ErrorMessage);
        foreach (string kennitala in new[] { "1203894569", "2511952239", "0000000000" })
        {
            var status = sfr.GetCustomerStatus(user, password, ws, user, new CustomerInput { ssn = kennitala, date = DateTime.Today, employee = "0303753129" });
            var co = status.co;
            // ErrorMessage is trimmed through ?., so a null message prints as empty; "serialNr"
            // follows it with no leading space.
            Console.WriteLine("altabex GetCustomerStatus " + kennitala + ": " + status.success + " " + status.ErrorMessage?.Trim() + (co == null ? "" : "serialNr " + co.serialNr
                + ", inHospital " + co.inHospital + ", insured " + co.insured + " " + co.notInsuredInfo + ", discountCard " + co.discountCard + ", " + co.status
                + ", " + co.address + " " + co.postCode + " " + co.town));
        }

        ILksServiceInterface lks = new LksService();
        var lksTest = lks.GetTestResponse(user, password, ws, user);
        Console.WriteLine("lks GetTestResponse: " + lksTest.success + " " + lksTest.test?.serialNr + lksTest.ErrorMessage);
        string[] lksMedicines = { "028101", "114827", "493215" };
        // Unlike the lek input, prescriptionNr is a number here, not a string.
        var pi = new ws_si_lks.PaymentInput { employee = "0303753129", ssn = "0101302989", date = DateTime.Today, siType = "L", prescriptionNr = 1001 };
        // The medicines array is created with its count first and then filled by index through
        // AddMedicine, not assigned as a field the way the lek input is; indices run 0..2 for the
        // three codes.
        pi.CreateMedicinesIn(lksMedicines.Length);
        for (int i = 0; i < lksMedicines.Length; i++)
            pi.AddMedicine(i, new ws_si_lks.MedicineInput { lineNr = i + 1, nordicCoding = lksMedicines[i], quantity = 1, prescriptionDate = DateTime.Today });
        var participation = lks.GetPaymentParticipation(user, password, ws, user, pi);
        var lp = participation.po;
        // When po is null, only success and ErrorMessage are printed; otherwise the totals follow
        // on the same line.
        Console.WriteLine("lks GetPaymentParticipation 0101302989: " + participation.success + participation.ErrorMessage + (lp == null ? "" : " serialSI " + lp.serialSI
            + ", " + lp.name + ", insured " + lp.insured + ", " + lp.status + ", level " + lp.level + ", " + lp.percent + "%, period from " + lp.startOfPeriod.ToString("yyyy-MM-dd")
            + " paid " + lp.periodPayed + ", valid to " + lp.validToEndOf.ToString("yyyy-MM-dd") + "; total " + lp.totalAmount + ", participation " + lp.totalParticipationAmount
            + ", excess " + lp.totalExcessAmount + ", SI " + lp.totalSIAmount + ", customer " + lp.totalCustomerAmount + " (calculated " + lp.totalCustomerCalculatedAmount + ")"));
        // A null lp or medicinesOut leaves this loop empty.
        foreach (var m in lp?.medicinesOut ?? new ws_si_lks.MedicineOutput[0])
            Console.WriteLine("  line " + m.lineNr + " " + m.nordicCoding + " " + m.paymentTagLSV + "/" + m.paymentTag + ": reference " + m.referencePrice + ", participation "
                + m.participationAmount + ", excess " + m.excessAmount + ", SI " + m.SIAmount + ", customer " + m.CustomerAmount + " (calculated " + m.CustomerCalculatedAmount
                + "), certificate " + m.certificateAccepted + " " + m.info);
        // Status is asked for two ids, printing fewer fields than the sfr query does.
        foreach (string kennitala in new[] { "1203894569", "0101302989" })
        {
            var status = lks.GetCustomerStatus(user, password, ws, user, new CustomerInput { ssn = kennitala, date = DateTime.Today, employee = "0303753129" });
            Console.WriteLine("lks GetCustomerStatus " + kennitala + ": " + status.success + status.ErrorMessage + (status.co == null ? "" : " inHospital " + status.co.inHospital
                + ", insured " + status.co.insured + ", discountCard " + status.co.discountCard + ", " + status.co.status + ", " + status.co.town));
        }
        // Requests follow the same create-then-add pattern: CreateRequestsIn with the count, then
        // AddRequest at each index with lineNr i + 1.
        var ri = new RequestsInput { employee = "0303753129" };
        int[] serials = { 5001, 5002, 5003 };
        ri.CreateRequestsIn(serials.Length);
        for (int i = 0; i < serials.Length; i++)
            ri.AddRequest(i, new Request { lineNr = i + 1, prescriptionSerialNr = serials[i] });
        var active = lks.GetActiveRequests(user, password, ws, user, ri);
        Console.WriteLine("lks GetActiveRequests: " + active.success + active.ErrorMessage + " serialNr " + active.ro?.serialNr);
        // A null ro or Requests gives an empty array, so nothing is printed.
        foreach (var r in active.ro?.Requests ?? new Request[0])
            Console.WriteLine("  line " + r.lineNr + " request " + r.prescriptionSerialNr + " active " + r.Active);
    }

    /// <summary>
    /// Success gives "OK"; otherwise "FAILED " plus the message with surrounding whitespace
    /// trimmed, so a message of "  denied\n" prints as "FAILED denied".
    /// </summary>
    static string Result(WrapperTypes.IResultItem result) => result.Success ? "OK" : "FAILED " + result.Message.Trim();
}
