/*
 * COM-visible result payload holding serialNr and an array of QuantityAuthorization; the array
 * stays null until something assigns it.
 */
using System;

using System.Runtime.InteropServices;

namespace bradenex
{
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("bradenex.QAOutput")]
    [Guid("414A250F-3108-4B44-9FD1-474C4D8F49CC")]
    [ComVisible(true)]
    public class QAOutput : IQAOutput
    {
        public int serialNr { get; set; }
        public QuantityAuthorization[] authorizations { get; set; }
    }
}
