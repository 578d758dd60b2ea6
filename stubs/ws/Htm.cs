// The htm contract (assistive-device authorizations) of the web-service stand-in.
using System.Linq;
using System.Text.Json;
using System.Xml.Linq;

namespace WsStandIn
{
    public partial class Server
    {
        static readonly XNamespace HtmTypes = "http://schemas.datacontract.org/2004/07/ws.elbelia.is.htm.main.service.types";

        void AddHtm()
        {
            const string htm = "https://ws.elbelia.is/htm/IHtm/";
            operations[htm + "Profun"] = c => Members(HtmTypes, ("radnumer", NextSerial()));
            operations[htm + "FaHtmMagnHeimildir"] = c =>
            {
                Person(c["kennitala"]);
                var held = data.GetProperty("quantityAuthorizations").EnumerateArray()
                    .Where(a => a.GetProperty("kennitala").GetString() == c["kennitala"] && a.GetProperty("gjaldalidur").GetString() == c["gjaldalidur"])
                    .Select(a => new XElement(HtmTypes + "MagnHeimild", Members(HtmTypes, Pick(a, "nnr", "heimildtiluttektar", "gjaldalidur",
                        "gjaldalidurheiti", "gjaldalidurskyring", "hamarksistykki", "hlutfallsI", "naestauttekt"))));
                return Members(HtmTypes, ("radnumer", NextSerial())).Concat(Members(HtmTypes, ("heimildir", held.ToList())));
            };
            operations[htm + "FaHtmHeimildirBirgja"] = c =>
            {
                var held = data.GetProperty("supplierAuthorizations").EnumerateArray()
                    .Where(a => a.GetProperty("sendandi").GetString() == c["sendandi"])
                    .Select(a => new XElement(HtmTypes + "HeimildBirgja", Members(HtmTypes, Pick(a, "nnr", "dagssamningsfra", "dagssamningstil",
                        "numersamnings", "heitisamnings", "dagsgjaldalidsfra", "dagsgjaldalidstil", "gjaldalidur", "gjaldalidurheiti"))));
                return Members(HtmTypes, ("radnumer", NextSerial())).Concat(Members(HtmTypes, ("heimildirbirgja", held.ToList())));
            };
        }
    }
}
