/*
 * Lets a COM caller build a request batch step by step: CreateRequestsIn must run first to
 * allocate Requests, then AddRequest fills slots by index.
 */
using System;
using System.Runtime.InteropServices;

namespace ws_si_lks
{
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("ws_si_lks.RequestsInput")]
    [Guid("08562176-49B5-41A6-86A9-3A8E7FB1683F")]
    [ComVisible(true)]
    public class RequestsInput : IRequestsInput
    {
        public string employee { get; set; }
        public Request[] Requests { get; set; }

        public int CreateRequestsIn(int requestCount)
        {
            Requests = new Request[requestCount];
            return Requests.Length;
        }

        /// <summary>
        /// Throws if no array exists yet or if index falls outside 0 to length minus one; slots
        /// never filled stay null.
        /// </summary>
        public int AddRequest(int index, Request reqIn)
        {
            Requests[index] = reqIn;
            return index;
        }
    }
}
