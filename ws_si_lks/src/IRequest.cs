/*
 * Describes one prescription request line, identified by lineNr and prescriptionSerialNr, with an
 * int Active flag.
 */
using System.Runtime.InteropServices;

namespace ws_si_lks
{
    [GuidAttribute("E4CE2B02-E3F3-4D9B-8CAD-142C76E1DD3C")]
    [ComVisible(true)]
    public interface IRequest
    {
        int lineNr { get; set; }
        int prescriptionSerialNr { get; set; }
        int Active { get; set; }
    }
}
