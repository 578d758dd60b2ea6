using System;
using System.Linq;
using altabex;
using ws_si_lks;
using Xunit;
using static WebServices;

public class LksTests
{
    readonly ILksServiceInterface lks = new LksService();

    /// <summary>
    /// Unlike the lek input, the prescription number is an integer, and the lines are sized first
    /// by CreateMedicinesIn and then filled by index with AddMedicine.
    /// </summary>
    static PaymentInput Input(string ssn, params string[] nordicCodings)
    {
        var input = new PaymentInput { employee = "0303753129", ssn = ssn, date = new DateTime(2026, 12, 18), siType = "L", prescriptionNr = 1001 };
        input.CreateMedicinesIn(nordicCodings.Length);
        for (int i = 0; i < nordicCodings.Length; i++)
            input.AddMedicine(i, new MedicineInput { lineNr = i + 1, nordicCoding = nordicCodings[i], quantity = 1, prescriptionDate = new DateTime(2026, 12, 10) });
        return input;
    }

    [Fact]
    public void TestCallAnswersWithASerialNumber()
    {
        ws_si_lks.TestResponse response = lks.GetTestResponse(User, Password, Address, User);
        Assert.Equal(1, response.success);
        Assert.True(response.test.serialNr > 0);
    }

    [Fact]
    public void PaymentParticipationSharesEachLineUpToTheCeiling()
    {
        PaymentParticipation response = lks.GetPaymentParticipation(User, Password, Address, User, Input("0101302989", "028101", "114827"));
        Assert.Equal(1, response.success);
        PaymentOutput po = response.po;
        // The end of validity is the last day of the request's month: 18 December 2026 goes to 1
        // December, one month on to 1 January 2027, and one day back to 31 December 2026.
        Assert.Equal(("Jón Jónsson", 1, 2, 25m, new DateTime(2026, 12, 31)), (po.name, po.insured, po.level, po.percent, po.validToEndOf));
        Assert.Equal((11570, 2837, 220, 10570, 1000, 3057), (po.totalAmount, po.totalParticipationAmount, po.totalExcessAmount,
            po.totalSIAmount, po.totalCustomerAmount, po.totalCustomerCalculatedAmount));
        MedicineOutput first = po.medicinesOut[0], second = po.medicinesOut[1];
        // The first medicine line: a reference of 2900 at 25% gives participation 725, and a price
        // of 3120 less the reference leaves an excess of 220; the customer owes 945, within the
        // 1000 left below the ceiling, and SI pays 3120 − 945 = 2175.
        Assert.Equal((1, "028101", 2900, 725, 220, 2175, 945), (first.lineNr, first.nordicCoding, first.referencePrice,
            first.participationAmount, first.excessAmount, first.SIAmount, first.CustomerAmount));
        // The second line's price of 8450 equals its reference, so its excess is 0; 25% of 8450 is
        // 2112.5, which rounds to even as 2112; only 55 of the ceiling is left, so the customer
        // pays 55 and SI pays 8395.
        Assert.Equal((2112, 55, 8395), (second.CustomerCalculatedAmount, second.CustomerAmount, second.SIAmount));
        MedicineOutput certified = lks.GetPaymentParticipation(User, Password, Address, User, Input("0101302989", "493215")).po.medicinesOut[0];
        // Under a valid certificate participation is 0; with no excess the customer pays nothing,
        // and SI pays the whole price.
        Assert.Equal(("S", 1, 0, 9800), (certified.paymentTag, certified.certificateAccepted, certified.CustomerAmount, certified.SIAmount));
        PaymentOutput notInsured = lks.GetPaymentParticipation(User, Password, Address, User, Input("2511952239", "028101")).po;
        // Without insurance the share is 100% and no ceiling applies, so the customer pays the
        // whole price of 3120 (reference 2900 plus excess 220), and SI pays nothing.
        Assert.Equal((0, 3120, 0), (notInsured.insured, notInsured.totalCustomerAmount, notInsured.totalSIAmount));
    }

    [Fact]
    public void CustomerStatusOfTwoPersons()
    {
        CustomerStatus anna = lks.GetCustomerStatus(User, Password, Address, User, new CustomerInput { ssn = "1203894569", date = DateTime.Today, employee = "0303753129" });
        Assert.Equal(1, anna.success);
        Assert.Equal((1, 1, "Akureyri"), (anna.co.inHospital, anna.co.insured, anna.co.town));
        CustomerStatus jon = lks.GetCustomerStatus(User, Password, Address, User, new CustomerInput { ssn = "0101302989", date = DateTime.Today, employee = "0303753129" });
        Assert.Equal((0, 1, "Almennur"), (jon.co.inHospital, jon.co.discountCard, jon.co.status));
    }

    [Fact]
    public void ActiveRequestsAmongThoseSent()
    {
        int[] serials = { 5001, 5002, 5003, 5009 };
        var input = new RequestsInput { employee = "0303753129" };
        input.CreateRequestsIn(serials.Length);
        for (int i = 0; i < serials.Length; i++)
            input.AddRequest(i, new Request { lineNr = i + 1, prescriptionSerialNr = serials[i] });
        ActiveRequests response = lks.GetActiveRequests(User, Password, Address, User, input);
        Assert.Equal(1, response.success);
        Assert.Equal(new[] { (1, 5001, 1), (2, 5002, 0), (3, 5003, 1), (4, 5009, 0) },
            response.ro.Requests.Select(r => (r.lineNr, r.prescriptionSerialNr, r.Active)).ToArray());
    }

    [Fact]
    public void RefusalsCarryTheServicesReason()
    {
        PaymentParticipation unknown = lks.GetPaymentParticipation(User, Password, Address, User, Input("0000000000", "028101"));
        Assert.Equal(0, unknown.success);
        Assert.Contains("Kennitala 0000000000 finnst ekki", unknown.ErrorMessage);
        CustomerStatus wrongPassword = lks.GetCustomerStatus(User, "rangt", Address, User, new CustomerInput { ssn = "1203894569", date = DateTime.Today });
        Assert.Equal(0, wrongPassword.success);
        Assert.Contains("Notandanafn eða lykilorð er rangt", wrongPassword.ErrorMessage);
    }
}
