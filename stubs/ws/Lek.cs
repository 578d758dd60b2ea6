// The lek contract (medicine payment participation) of the web-service stand-in.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Xml.Linq;

namespace WsStandIn
{
    public partial class Server
    {
        static readonly XNamespace LekTypes = "http://schemas.datacontract.org/2004/07/lek";

        // The lines of a request's array parameter.
        static IEnumerable<XElement> Lines(Call c, string name)
        {
            return c.Request.Elements().FirstOrDefault(e => e.Name.LocalName == name)?.Elements() ?? Enumerable.Empty<XElement>();
        }

        JsonElement Medicine(string norrvnr)
        {
            return Records("medicines", m => Text(m, "norrvnr") == norrvnr).FirstOrDefault();
        }

        // The person's certificate for a medicine, if held, and whether it holds on the date.
        (JsonElement Record, bool Held, bool Valid) Certificate(string kennitala, string norrvnr, DateTime date)
        {
            JsonElement record = Records("certificates", x => Text(x, "kennitala") == kennitala && Text(x, "norrvnr") == norrvnr).FirstOrDefault();
            bool held = record.ValueKind != JsonValueKind.Undefined;
            return (record, held, held && DateTime.Parse(Text(record, "fra")) <= date && date <= DateTime.Parse(Text(record, "til")));
        }

        // A certificate's members in the answer for a medicine line.
        static (string, object)[] CertificateMembers(JsonElement record, bool held, bool accepted)
        {
            return new (string, object)[] { ("lyfjaskirteini_fra", held ? Text(record, "fra") : null),
                ("lyfjaskirteini_til", held ? Text(record, "til") : null), ("lyfjaskirteini_aheiti", held ? (accepted ? 1 : 0) : (int?)null) };
        }

        void AddLek()
        {
            const string lek = "http://pws.elbelia.is/lek/lek/";
            operations[lek + "profun"] = c => Members(LekTypes, ("radnumer_si", NextSerial()));
            operations[lek + "greidsluthatttaka"] = c =>
            {
                JsonElement person = Person(c["kennitala"]);
                DateTime date = DateTime.Parse(c["dagsetning"]);
                var lines = new List<XElement>();
                bool certified = false;
                foreach (XElement line in Lines(c, "lyf"))
                {
                    string norrvnr = Value(line, "norrvnr");
                    JsonElement medicine = Medicine(norrvnr);
                    if (medicine.ValueKind == JsonValueKind.Undefined)
                        return Members(LekTypes, ("tokst", 0), ("radnumer_si", NextSerial()), ("villulysing", "Norrænt vörunúmer " + norrvnr + " finnst ekki"));
                    var certificate = Certificate(c["kennitala"], norrvnr, date);
                    certified |= certificate.Valid;
                    lines.Add(new XElement(LekTypes + "greidsluthatttakaRec", Members(LekTypes, CertificateMembers(certificate.Record, certificate.Held,
                        certificate.Valid).Append(("linunumer", Value(line, "linunumer"))).Append(("greidslumerking", Text(medicine, "greidslumerking"))).ToArray())));
                }
                return Members(LekTypes, ("tokst", 1), ("radnumer_si", NextSerial()), ("sjukratryggdur", Text(person, "sjukratryggdur")),
                    ("skyring_sjukratryggdur", Text(person, "skyringsjukratryggdur")), ("lyfjaskirteini", certified ? 1 : 0),
                    ("stada", Text(person, "stada")), ("greidsluthatttaka", lines));
            };
        }
    }
}
