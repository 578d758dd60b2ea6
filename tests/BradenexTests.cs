/*
 * Runs the htm client against the web services: a test call, a person's quantity authorizations
 * for one item code, the sender's supplier authorizations, and refusals for a wrong password and
 * an unknown kennitala.
 */
using System;
using bradenex;
using Xunit;
using static WebServices;

public class BradenexTests
{
    readonly IHtmServiceInterface htm = new HtmService();

    [Fact]
    public void TestCallAnswersWithASerialNumber()
    {
        TestResponse response = htm.GetTestResponse(User, Password, Address, User);
        Assert.Equal(1, response.success);
        Assert.True(response.test.serialNr > 0);
    }

    [Fact]
    public void QuantityAuthorizationsOfAPersonForAnItem()
    {
        // Two authorizations are expected for this person and item, in the order the answer lists
        // them.
        QAResponse held = htm.GetQuantityAuthorization(User, Password, Address, User, new QAInput { ssn = "0101302989", itemISO = "093024" });
        Assert.Equal(1, held.success);
        Assert.Equal(new[] { 41021, 41388 }, Array.ConvertAll(held.qaOut.authorizations, a => a.authNumber));
        QuantityAuthorization first = held.qaOut.authorizations[0];
        Assert.Equal(("093024", "Bleiur", "Bleiur fyrir fullorðna", "45", 90, "540", "2027-01"), (first.itemISO, first.itemName, first.itemDesc,
            first.maxRefundPerItem, first.refundPercent, first.QuantityAuthorizationOfNextAdmission, first.monthOfNextAdmission));
        QAResponse none = htm.GetQuantityAuthorization(User, Password, Address, User, new QAInput { ssn = "1203894569", itemISO = "093024" });
        Assert.Equal(1, none.success);
        // A person with no authorization for the item gets a successful answer whose list is null,
        // not an empty array.
        Assert.Null(none.qaOut.authorizations);
        Assert.True(none.qaOut.serialNr > held.qaOut.serialNr);
    }

    [Fact]
    public void SupplierAuthorizationsOfTheSender()
    {
        // No person is sent: the answer lists the authorizations of the caller itself, and the
        // test expects two of them.
        SAResponse response = htm.GetSupplierAuthorization(User, Password, Address, User);
        Assert.Equal(1, response.success);
        Assert.Equal(2, response.saOut.authorizations.Length);
        SupplierAuthorization second = response.saOut.authorizations[1];
        Assert.Equal((7002, "091218", "Stómavörur", 316, "Samningur um stómavörur"),
            (second.authNumber, second.itemISO, second.itemName, second.contractNumber, second.contractName));
        // The expected dates are plain dates at midnight, so the answer's dates must carry no time
        // of day to compare equal.
        Assert.Equal((new DateTime(2026, 3, 1), new DateTime(2027, 2, 28), new DateTime(2026, 3, 1), new DateTime(2027, 2, 28)),
            (second.itemDateFrom, second.itemDateTo, second.contractDateFrom, second.contractDateTo));
    }

    [Fact]
    public void RefusalsCarryTheServicesReason()
    {
        // A wrong password fails already at the sign-in exchange, so even the test call answers
        // success 0 with the reason.
        TestResponse wrongPassword = htm.GetTestResponse(User, "rangt", Address, User);
        Assert.Equal(0, wrongPassword.success);
        Assert.Contains("Notandanafn eða lykilorð er rangt", wrongPassword.ErrorMessage);
        QAResponse unknown = htm.GetQuantityAuthorization(User, Password, Address, User, new QAInput { ssn = "0000000000", itemISO = "093024" });
        Assert.Equal(0, unknown.success);
        Assert.Contains("Kennitala 0000000000 finnst ekki", unknown.ErrorMessage);
    }
}
