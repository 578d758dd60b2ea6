// The sfr and gtk contracts of the web-service stand-in.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Xml.Linq;

namespace WsStandIn
{
    public partial class Server
    {
        static readonly XNamespace Interfaces = "http://schemas.datacontract.org/2004/07/Interfaces";

        // The person's status as sfr's stadasjuklings and lks's stadaeinstaklings give it (besides kennitala and radnumer_si).
        static readonly string[] StatusFields = { "afslattarkort", "heimilisfang", "inniliggjandi", "postnumer", "sjukratryggdur",
            "skyringsjukratryggdur", "stada", "sveitafelag" };

        void AddSfr()
        {
            const string sfr = "http://ws.elbelia.is/sfr/sfr/", gtk = "http://ws.elbelia.is/gtk/gtk/";
            operations[sfr + "profun"] = operations[gtk + "profun"] = c => Members(Interfaces, ("radnumer_si", NextSerial()));
            operations[sfr + "stadasjuklings"] = c => Members(Interfaces, Pick(Person(c["kennitala"]), StatusFields.Append("kennitala").ToArray())
                .Append(("radnumer_si", NextSerial())).ToArray());
            operations[sfr + "greidslustada"] = c => Members(Interfaces, Pick(Person(c["kennitala"]), "afslattarkort", "dagsuppfaert",
                "heimilisfang", "hlutfall", "inniliggjandi", "kennitala", "nafn", "ogreittgtk", "postnumer", "sjukratryggdur",
                "skyringsjukratryggdur", "stada", "sveitafelag", "tilvisun", "nafn_forradamanns", "kennitala_forradamanns")
                .Append(("radnumer_si", NextSerial())).ToArray());
            operations[gtk + "greidslustada"] = c => Members(Interfaces, Pick(Person(c["kennitala"]), "afslattarkort", "dagsuppfaert",
                "greidslumark", "heimilisfang", "hlutfall", "inniliggjandi", "kennitala_fjolskyldu", "nafn", "nafn_fjolskyldu",
                "postnumer", "sjukratryggdur", "skyringsjukratryggdur", "stada", "sveitarfelag=sveitafelag")
                .Append(("radnumer_si", NextSerial())).ToArray());
            operations[sfr + "tryggingaskra"] = c =>
            {
                var file = new StringBuilder("kennitala;nafn;sjukratryggdur;stada\r\n");
                foreach (JsonElement p in data.GetProperty("persons").EnumerateArray())
                    file.Append(p.GetProperty("kennitala") + ";" + p.GetProperty("nafn") + ";" + p.GetProperty("sjukratryggdur") + ";" + p.GetProperty("stada") + "\r\n");
                return Members(Interfaces, ("radnumer_si", NextSerial()), ("skra", Encoding.UTF8.GetBytes(file.ToString())),
                    ("skraarheiti", "tryggingaskra_" + DateTime.Today.ToString("yyyyMMdd") + ".csv"));
            };
        }
    }
}
