/*
 * COM-visible result payload holding serialNr and an array of SupplierAuthorization; the array
 * stays null until something assigns it.
 */
using System;

using System.Runtime.InteropServices;

namespace bradenex
{
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("bradenex.SAOutput")]
    [Guid("B1B56EAE-E4A2-45C2-944E-D4AC1D872588")]
    [ComVisible(true)]
    public class SAOutput : ISAOutput
    {
        public int serialNr { get; set; }
        public SupplierAuthorization[] authorizations { get; set; }
    }
}
