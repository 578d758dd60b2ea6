// The lks contract (pharmacy payment participation, patient status, active requests) of the web-service stand-in.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Xml.Linq;

namespace WsStandIn
{
    public partial class Server
    {
        static readonly XNamespace LksTypes = "http://schemas.datacontract.org/2004/07/lks";

        void AddLks()
        {
            const string lks = "http://ws.elbelia.is/lks/ILks/";
            operations[lks + "profun"] = c => Members(LksTypes, ("radnumer_si", NextSerial()));
            operations[lks + "stadaeinstaklings"] = c => Members(LksTypes, Pick(Person(c["kennitala"]), StatusFields)
                .Append(("radnumer_si", NextSerial())).ToArray());
            operations[lks + "favirkarbeidnir"] = c =>
            {
                var requests = Lines(c, "beidnir").Select(line =>
                {
                    string serial = Value(line, "lyfsedilsradnumer");
                    bool active = Records("requests", r => Text(r, "lyfsedilsradnumer") == serial && DateTime.Parse(Text(r, "gildir_til")) >= DateTime.Today).Any();
                    return new XElement(LksTypes + "beidnirRec", Members(LksTypes, ("linunumer", Value(line, "linunumer")),
                        ("lyfsedilsradnumer", serial), ("virk", active ? 1 : 0)));
                }).ToList();
                return Members(LksTypes, ("radnumer_si", NextSerial()), ("beidnir", requests));
            };
            operations[lks + "greidsluthatttaka"] = GreidsluThatttaka;
        }

        // Per line: the price (the amount sent, else the medicine's price times the quantity), the reference price,
        // the excess over it, the person's share of the reference price (none under a valid certificate, all when
        // not insured), the rest paid by SI; an insured customer pays share and excess up to what remains of
        // the person's payment ceiling in the period, SI the rest.
        IEnumerable<XElement> GreidsluThatttaka(Call c)
        {
            JsonElement person = Person(c["kennitala"]);
            DateTime date = DateTime.Parse(c["dagsetning"]);
            bool insured = Text(person, "sjukratryggdur") == "1";
            int share = insured ? int.Parse(Text(person, "lyfjahlutfall")) : 100;
            int remaining = int.Parse(Text(person, "greidslumark")) - int.Parse(Text(person, "greitt_a_timabili"));
            var lines = new List<XElement>();
            int total = 0, totalParticipation = 0, totalExcess = 0, totalSI = 0, totalCustomer = 0, totalCalculated = 0;
            foreach (XElement line in Lines(c, "lyf"))
            {
                string norrvnr = Value(line, "norrvnr");
                var members = new List<(string, object)> { ("linunumer", Value(line, "linunumer")), ("norrvnr", norrvnr) };
                JsonElement medicine = Medicine(norrvnr);
                if (medicine.ValueKind == JsonValueKind.Undefined)
                {
                    members.Add(("upplysingar", "Norrænt vörunúmer " + norrvnr + " finnst ekki"));
                    lines.Add(new XElement(LksTypes + "lyfRec", Members(LksTypes, members.ToArray())));
                    continue;
                }
                int quantity = Math.Max(1, int.Parse(Value(line, "magn") ?? "1"));
                int amount = int.Parse(Value(line, "upphaed") ?? "0");
                int price = amount > 0 ? amount : int.Parse(Text(medicine, "verd")) * quantity;
                int reference = Math.Min(price, int.Parse(Text(medicine, "vidmidunarverd")) * quantity);
                var certificate = Certificate(c["kennitala"], norrvnr, date);
                bool valid = insured && certificate.Valid;
                int participation = valid ? 0 : (int)Math.Round(reference * share / 100m);
                int excess = price - reference;
                int calculated = participation + excess;
                int customer = insured ? Math.Min(calculated, Math.Max(0, remaining)) : calculated;
                remaining -= customer;
                int si = price - customer;
                members.AddRange(new (string, object)[] { ("greidslumerking_lsv", Text(medicine, "lsv")),
                    ("greidslumerking", valid ? "S" : Text(medicine, "greidslumerking")), ("vidmidunarverd", reference),
                    ("greidsluthatttaka", participation), ("umframverd", excess), ("si_upphaed", si), ("vidskiptavinur", customer),
                    ("vidskiptavinur_reiknad", calculated), ("upplysingar", valid ? "Lyfjaskírteini gildir" : "") });
                members.AddRange(CertificateMembers(certificate.Record, certificate.Held, valid));
                lines.Add(new XElement(LksTypes + "lyfRec", Members(LksTypes, members.ToArray())));
                total += price; totalParticipation += participation; totalExcess += excess; totalSI += si; totalCustomer += customer; totalCalculated += calculated;
            }
            return Members(LksTypes, ("radnumer_si", NextSerial()), ("gildir_til", new DateTime(date.Year, date.Month, 1).AddMonths(1).AddDays(-1)),
                ("nafn", Text(person, "nafn")), ("sjukratryggdur", Text(person, "sjukratryggdur")),
                ("skyring_sjukratryggdur", Text(person, "skyringsjukratryggdur")), ("stada", Text(person, "stada")),
                ("upphaf_timabils", Text(person, "upphaf_timabils")), ("greitt_a_timabili", Text(person, "greitt_a_timabili")),
                ("threp", Text(person, "threp")), ("hlutfall", share), ("heildarupphaed", total), ("heild_greidsluthatttaka", totalParticipation),
                ("heild_umframverd", totalExcess), ("heild_si", totalSI), ("heild_vidskiptavinur", totalCustomer),
                ("heild_vidskiptavinur_reiknad", totalCalculated), ("lyf", lines));
        }
    }
}
