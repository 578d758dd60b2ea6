/*
 * Runs each SIWrapper call end to end against the local web service that the static WebServices
 * class starts, passing its Address, User and Password. Every call fills an out result whose
 * Result part holds a success flag and the service's message, next to a typed part with the reply
 * fields. The tests check reply fields for known kennitala values. They also check that a wrong
 * password or an unknown kennitala comes back as a failed Result carrying the service's own text,
 * and that Handler.ConnectionError tells a resolvable host name from one that is not.
 */
using System;
using System.Text;
using SI;
using Xunit;
using static WebServices;

public class SiTests
{
    /// <summary>
    /// Builds the per-person query input with the test user as sendandi and today's date, so that
    /// between calls only the kennitala changes.
    /// </summary>
    static WrapperTypes.Inntak Person(string kennitala) =>
        new WrapperTypes.Inntak { sendandi = User, kennitala = kennitala, dagsetning = DateTime.Today };

    [Fact]
    public void ProfunAnswersWithARunningSerialNumber()
    {
        // Only growth from one call to the next is asserted, so the test holds whatever number the
        // service starts from.
        SIWrapper.Profun(out var first, Address, User, Password, User);
        SIWrapper.Profun(out var second, Address, User, Password, User);
        // Handing Result.Message to the assertion puts the service's reason in the test output
        // when the call fails.
        Assert.True(first.Result.Success, first.Result.Message);
        Assert.True(second.Profun.radnumer_si > first.Profun.radnumer_si);
    }

    [Fact]
    public void StadaSjuklingsOfAnInsuredPersonInHospitalAndOfOneNotInsured()
    {
        SIWrapper.StadaSjuklings(out var anna, Address, User, Password, Person("1203894569"));
        Assert.True(anna.Result.Success, anna.Result.Message);
        Assert.Equal((1, 1, "Akureyri"), (anna.StadaSjuklings.sjukratryggdur, anna.StadaSjuklings.inniliggjandi, anna.StadaSjuklings.sveitafelag));
        SIWrapper.StadaSjuklings(out var piotr, Address, User, Password, Person("2511952239"));
        // Success is not asserted for this person; the reply is read for sjukratryggdur being 0
        // and the reason text beside it.
        Assert.Equal(0, piotr.StadaSjuklings.sjukratryggdur);
        Assert.Equal("Hefur ekki búið á Íslandi í sex mánuði", piotr.StadaSjuklings.skyringsjukratryggdur);
    }

    [Fact]
    public void GreidsluStadaOfTwoPersons()
    {
        SIWrapper.GreidsluStada(out var jon, Address, User, Password, Person("0101302989"));
        Assert.True(jon.Result.Success, jon.Result.Message);
        Assert.Equal((100, 0, "Laugavegi 1"), (jon.GreidsluStada.hlutfall, jon.GreidsluStada.ogreittgtk, jon.GreidsluStada.heimilisfang));
        SIWrapper.GreidsluStada(out var anna, Address, User, Password, Person("1203894569"));
        Assert.Equal((50, 3500, new DateTime(2026, 11, 20)), (anna.GreidsluStada.hlutfall, anna.GreidsluStada.ogreittgtk, anna.GreidsluStada.dagsuppfaert));
    }

    [Fact]
    public void GtkGreidsluStadaOfTwoPersons()
    {
        SIWrapper.GtkGreidsluStada(out var jon, Address, User, Password, Person("0101302989"));
        Assert.True(jon.Result.Success, jon.Result.Message);
        // The Gtk variant also exposes its reply as GreidsluStada, but with fields such as nafn,
        // nafn_fjolskyldu and greidslumark that the plain call's test does not read.
        Assert.Equal(("Jón Jónsson", "Jón Jónsson", 24000), (jon.GreidsluStada.nafn, jon.GreidsluStada.nafn_fjolskyldu, jon.GreidsluStada.greidslumark));
        SIWrapper.GtkGreidsluStada(out var piotr, Address, User, Password, Person("2511952239"));
        Assert.Equal((0, "Hefur ekki búið á Íslandi í sex mánuði", "Hafnarfjörður"),
            (piotr.GreidsluStada.sjukratryggdur, piotr.GreidsluStada.skyringsjukratryggdur, piotr.GreidsluStada.sveitarfelag));
    }

    [Fact]
    public void TryggingaskraIsTheRegisterOfInsuredPersons()
    {
        SIWrapper.Tryggingaskra(out var skra, Address, User, Password, User);
        Assert.True(skra.Result.Success, skra.Result.Message);
        Assert.EndsWith(".csv", skra.Tryggingaskra.skraarheiti);
        // The register arrives as raw bytes; decoding them as UTF-8 is what lets the accented text
        // in the expected semicolon separated lines match.
        string file = Encoding.UTF8.GetString(skra.Tryggingaskra.skra);
        Assert.Contains("1203894569;Anna Sigurðardóttir;1;Ellilífeyrisþegi", file);
        Assert.Contains("2511952239;Piotr Nowak;0;Ósjúkratryggður", file);
    }

    [Fact]
    public void RefusalsCarryTheServicesReason()
    {
        SIWrapper.Profun(out var wrongPassword, Address, User, "rangt", User);
        Assert.False(wrongPassword.Result.Success);
        Assert.Contains("Notandanafn eða lykilorð er rangt", wrongPassword.Result.Message);
        // A kennitala of all zeros is unknown to the service, and the refusal text names the
        // kennitala it could not find.
        SIWrapper.StadaSjuklings(out var unknown, Address, User, Password, Person("0000000000"));
        Assert.False(unknown.Result.Success);
        Assert.Contains("Kennitala 0000000000 finnst ekki", unknown.Result.Message);
    }

    [Fact]
    public void ConnectionErrorTellsWhetherANameResolves()
    {
        var handler = new webServiceBase.Handler();
        // An empty string means the name resolved; the reserved .invalid top-level domain never
        // resolves, so it yields a message.
        Assert.Equal("", handler.ConnectionError("localhost"));
        Assert.NotEqual("", handler.ConnectionError("no-such-host.invalid"));
    }
}
