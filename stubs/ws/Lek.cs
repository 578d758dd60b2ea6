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
                    JsonElement medicine = Records("medicines", m => Text(m, "norrvnr") == norrvnr).FirstOrDefault();
                    if (medicine.ValueKind == JsonValueKind.Undefined)
                        return Members(LekTypes, ("tokst", 0), ("radnumer_si", NextSerial()), ("villulysing", "Norrænt vörunúmer " + norrvnr + " finnst ekki"));
                    JsonElement certificate = Records("certificates", x => Text(x, "kennitala") == c["kennitala"] && Text(x, "norrvnr") == norrvnr).FirstOrDefault();
                    bool held = certificate.ValueKind != JsonValueKind.Undefined;
                    bool valid = held && DateTime.Parse(Text(certificate, "fra")) <= date && date <= DateTime.Parse(Text(certificate, "til"));
                    certified |= valid;
                    lines.Add(new XElement(LekTypes + "greidsluthatttakaRec", Members(LekTypes, ("linunumer", Value(line, "linunumer")),
                        ("greidslumerking", Text(medicine, "greidslumerking")), ("lyfjaskirteini_fra", held ? Text(certificate, "fra") : null),
                        ("lyfjaskirteini_til", held ? Text(certificate, "til") : null), ("lyfjaskirteini_aheiti", held ? (valid ? 1 : 0) : (int?)null))));
                }
                return Members(LekTypes, ("tokst", 1), ("radnumer_si", NextSerial()), ("sjukratryggdur", Text(person, "sjukratryggdur")),
                    ("skyring_sjukratryggdur", Text(person, "skyringsjukratryggdur")), ("lyfjaskirteini", certified ? 1 : 0),
                    ("stada", Text(person, "stada")), ("greidsluthatttaka", lines));
            };
        }
    }
}
