/*
 * Runs the sfr client against the web services named in WebServices: a test call, the status of
 * two persons, and two refusals, each checked through the client's success flag and answer fields.
 */
using System;
using altabex;
using Xunit;
using static WebServices;

public class AltabexTests
{
    readonly ISfrServiceInterface sfr = new SfrService();

    /// <summary>
    /// Every status query here uses the same fixed date and employee number; only the kennitala
    /// changes.
    /// </summary>
    static CustomerInput Customer(string ssn) => new CustomerInput { ssn = ssn, date = new DateTime(2026, 12, 18), employee = "0303753129" };

    [Fact]
    public void TestCallAnswersWithASerialNumber()
    {
        TestResponse response = sfr.GetTestResponse(User, Password, Address, User);
        Assert.Equal(1, response.success);
        Assert.True(response.test.serialNr > 0);
    }

    [Fact]
    public void StatusOfAPersonInHospitalAndOfOneNotInsured()
    {
        CustomerStatus anna = sfr.GetCustomerStatus(User, Password, Address, User, Customer("1203894569"));
        Assert.Equal(1, anna.success);
        Assert.Equal((1, 1, 0, "Ellilífeyrisþegi", "Hafnarstræti 3", "600", "Akureyri"),
            (anna.co.inHospital, anna.co.insured, anna.co.discountCard, anna.co.status, anna.co.address, anna.co.postCode, anna.co.town));
        CustomerStatus piotr = sfr.GetCustomerStatus(User, Password, Address, User, Customer("2511952239"));
        Assert.Equal((0, 0, "Hefur ekki búið á Íslandi í sex mánuði"), (piotr.co.inHospital, piotr.co.insured, piotr.co.notInsuredInfo));
        // Serials come from one counter shared by all operations, so a later call gets a higher
        // number than an earlier one.
        Assert.True(piotr.co.serialNr > anna.co.serialNr);
    }

    [Fact]
    public void RefusalsCarryTheServicesReason()
    {
        CustomerStatus unknown = sfr.GetCustomerStatus(User, Password, Address, User, Customer("0000000000"));
        Assert.Equal(0, unknown.success);
        Assert.Contains("Kennitala 0000000000 finnst ekki", unknown.ErrorMessage);
        CustomerStatus wrongPassword = sfr.GetCustomerStatus(User, "rangt", Address, User, Customer("1203894569"));
        Assert.Equal(0, wrongPassword.success);
        Assert.Contains("Notandanafn eða lykilorð er rangt", wrongPassword.ErrorMessage);
    }
}
