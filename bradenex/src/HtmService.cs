/*
 * Exposes three authorization calls to COM clients. The constructor puts an HtmHandler into the
 * handler field inherited from Service. Every public method casts that field back to HtmHandler,
 * passes its arguments through unchanged and returns whatever the handler gives.
 */
using System;

using System.Runtime.InteropServices;
using webServiceBase;

namespace bradenex
{
    // The COM class that the till program creates for the assistive-device authorizations.
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("bradenex.HtmService")]
    [Guid("064B4F67-D2C2-47D8-821B-031DD3164CB6")]
    [ComVisible(true)]
    public class HtmService : Service, IHtmServiceInterface
    {
        /// <summary>
        /// Each method below depends on this assignment, and any other handler type would make
        /// their casts throw InvalidCastException.
        /// </summary>
        public HtmService()
        {
            handler = new HtmHandler();
        }

        public TestResponse GetTestResponse(String username, String password, String address, String sender)
        {
            return ((HtmHandler)handler).GetTestResponse(username, password, address, sender);
        }

        public QAResponse GetQuantityAuthorization(String username, String password, String address, String sender, QAInput input)
        {
            return ((HtmHandler)handler).GetQuantityAuthorization(username, password, address, sender, input);
        }

        public SAResponse GetSupplierAuthorization(String username, String password, String address, String sender)
        {
            return ((HtmHandler)handler).GetSupplierAuthorization(username, password, address, sender);
        }
    }
}
