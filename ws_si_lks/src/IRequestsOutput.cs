/*
 * Returns request lines with a serial number, reusing the Request type that IRequestsInput sends.
 */
using System.Runtime.InteropServices;

namespace ws_si_lks
{
    [GuidAttribute("CEFC4FE3-B81E-4DCB-8019-23FA188C2C45")]
    [ComVisible(true)]
    public interface IRequestsOutput
    {
        int serialNr { get; set; }
        Request[] Requests { get; set; }
    }
}
