/*
 * COM-visible input for GetQuantityAuthorization; with ClassInterfaceType.None, COM clients reach
 * its settable properties only through IQAInput.
 */
using System;

using System.Runtime.InteropServices;

namespace bradenex
{
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("bradenex.QAInput")]
    [Guid("3B9924AD-3171-4DDA-B8C4-151BB7968701")]
    [ComVisible(true)]
    public class QAInput : IQAInput
    {
        public String ssn { get; set; }
        public String itemISO { get; set; }
        public int assistive { get; set; }
    }
}
