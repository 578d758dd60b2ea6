/*
 * Returned by GetSupplierAuthorization; success is an int rather than a bool, and saOut and
 * ErrorMessage stay null unless assigned.
 */
using System;

using System.Runtime.InteropServices;

namespace bradenex
{
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("bradenex.SAResponse")]
    [Guid("8C4FF6CE-1A4C-4AB8-949A-5131A0C39FB5")]
    [ComVisible(true)]
    public class SAResponse : ISAResponse
    {
        public int success { get; set; }
        public SAOutput saOut { get; set; }
        public String ErrorMessage { get; set; }
    }
}
