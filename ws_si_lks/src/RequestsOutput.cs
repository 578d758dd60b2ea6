/*
 * Returns a set of Request entries to COM clients along with one serialNr value, with no behavior
 * beyond the settable properties.
 */
using System;
using System.Runtime.InteropServices;

namespace ws_si_lks
{
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("ws_si_lks.RequestsOutput")]
    [Guid("B0A21D70-12B2-4004-8667-E66DC9F754F8")]
    [ComVisible(true)]
    public class RequestsOutput : IRequestsOutput
    {
        public int serialNr { get; set; }
        public Request[] Requests { get; set; }
    }
}
