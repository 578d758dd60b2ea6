/*
 * Runs the lek client against the web services: a test call, payment participation per medicine
 * line for an insured person with a certificate, an expired certificate and an uninsured person,
 * and refusals.
 */
using System;
using ws_si_lek;
using Xunit;
using static WebServices;

public class LekTests
{
    readonly ILekServiceInterface lek = new LekService();

    /// <summary>
    /// Builds a request for one person on a fixed date with one line per given Nordic item number,
    /// numbered from 1, each with quantity 1 and the same doctor and prescription date.
    /// </summary>
    static PaymentInput Input(string ssn, params string[] nordicCodings)
    {
        var input = new PaymentInput { employee = "0303753129", ssn = ssn, date = new DateTime(2026, 12, 18), siType = "L", prescriptionNr = "R-1001" };
        input.medicinesIn = Array.ConvertAll(nordicCodings, n => new MedicineInput
            { lineNr = Array.IndexOf(nordicCodings, n) + 1, nordicCoding = n, doctorNr = 1234, prescriptionDate = new DateTime(2026, 12, 10), quantity = 1 });
        return input;
    }

    [Fact]
    public void TestCallAnswersWithASerialNumber()
    {
        TestResponse response = lek.GetTestResponse(User, Password, Address, User);
        Assert.Equal(1, response.success);
        Assert.True(response.test.serialNr > 0);
    }

    [Fact]
    public void PaymentParticipationPerMedicineLine()
    {
        PaymentParticipation response = lek.GetPaymentParticipation(User, Password, Address, User, Input("0101302989", "028101", "493215"));
        Assert.Equal(1, response.success);
        PaymentOutput po = response.po;
        Assert.Equal((1, 1, 1, "Almennur"), (po.success, po.insured, po.certificate, po.status));
        // The first line has no accepted certificate and payment tag 0, while the second is
        // accepted, tagged S, and carries the certificate's validity span.
        Assert.Equal((1, "0", 0), (po.medicinesOut[0].lineNr, po.medicinesOut[0].paymentTag, po.medicinesOut[0].certificateAccepted));
        MedicineOutput certified = po.medicinesOut[1];
        Assert.Equal((2, "S", 1, new DateTime(2026, 1, 1), new DateTime(2027, 12, 31)),
            (certified.lineNr, certified.paymentTag, certified.certificateAccepted, certified.certificateDateFrom, certified.certificateDateTo));
        PaymentOutput expired = lek.GetPaymentParticipation(User, Password, Address, User, Input("1203894569", "114827")).po;
        // This person's certificate ended on 30 June 2026, before the request date of 18 December
        // 2026, so it is not accepted, though its end date is still returned.
        Assert.Equal((0, 0, new DateTime(2026, 6, 30)), (expired.certificate, expired.medicinesOut[0].certificateAccepted, expired.medicinesOut[0].certificateDateTo));
        PaymentOutput notInsured = lek.GetPaymentParticipation(User, Password, Address, User, Input("2511952239", "028101")).po;
        Assert.Equal((0, "Hefur ekki búið á Íslandi í sex mánuði"), (notInsured.insured, notInsured.insuredDesc));
    }

    [Fact]
    public void RefusalsCarryTheServicesReason()
    {
        // An unknown item number does not fail the call: success stays 1, and the payment output
        // carries success 0 with the reason.
        PaymentParticipation unknownMedicine = lek.GetPaymentParticipation(User, Password, Address, User, Input("0101302989", "028101", "999999"));
        Assert.Equal(1, unknownMedicine.success);
        Assert.Equal((0, "Norrænt vörunúmer 999999 finnst ekki"), (unknownMedicine.po.success, unknownMedicine.po.errorDesc));
        PaymentParticipation wrongPassword = lek.GetPaymentParticipation(User, "rangt", Address, User, Input("0101302989", "028101"));
        Assert.Equal(0, wrongPassword.success);
        Assert.Contains("Notandanafn eða lykilorð er rangt", wrongPassword.ErrorMessage);
    }
}
