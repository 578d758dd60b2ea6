/*
 * COM-visible result of the active requests call, filled by LksHandler.GetActiveRequests: success
 * is 1 with ro set, or 0 with ErrorMessage set.
 */
using System;
using System.Runtime.InteropServices;

namespace ws_si_lks
{
    [GuidAttribute("03FBC331-5F4E-44A3-851B-EF2B3CBB6E16")]
    [ComVisible(true)]
    public interface IActiveRequests
    {
        int success { get; set; }
        RequestsOutput ro { get; set; }
        string ErrorMessage { get; set; }
    }

    /// <summary>
    /// ClassInterfaceType.None exposes only IActiveRequests to COM clients.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("ws_si_lks.ActiveRequests")]
    [Guid("52C2DE3A-3788-4D2F-96BB-3DD8447B480D")]
    [ComVisible(true)]
    public class ActiveRequests : IActiveRequests
    {
        public int success { get; set; }
        public RequestsOutput ro { get; set; }
        public string ErrorMessage { get; set; }
    }
}
