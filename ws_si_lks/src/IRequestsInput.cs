/*
 * Carries the employee and the request lines for GetActiveRequests. CreateRequestsIn and
 * AddRequest size and fill Requests, like the medicine methods of IPaymentInput.
 */
using System.Runtime.InteropServices;

namespace ws_si_lks
{
    [GuidAttribute("41DE421A-E24A-466B-A3FD-C88BEF4F7D2A")]
    [ComVisible(true)]
    public interface IRequestsInput
    {
        string employee { get; set; }
        Request[] Requests { get; set; }
        int CreateRequestsIn(int requestCount);
        int AddRequest(int index, Request reqIn);
    }
}
