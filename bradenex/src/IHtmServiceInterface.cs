/*
 * COM-visible contract for the handler's three calls. The fixed Guid keeps the interface identity
 * stable for COM clients, and DispIds 1 to 3 fix the member ids used by late-bound callers.
 */
using System;

using System.Runtime.InteropServices;
using webServiceBase;

namespace bradenex
{
    [Guid("65DC21CF-7866-4534-81CA-A2A56462E109")]
    [ComVisible(true)]
    public interface IHtmServiceInterface
    {
        [DispId(1)]
        TestResponse GetTestResponse(String username, String password, String address, String sender);

        [DispId(2)]
        QAResponse GetQuantityAuthorization(String username, String password, String address, String sender, QAInput input);

        [DispId(3)]
        SAResponse GetSupplierAuthorization(String username, String password, String address, String sender);
    }
}
