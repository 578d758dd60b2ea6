/*
 * One entry of SAOutput.authorizations, exposed to COM through ISupplierAuthorization as plain
 * auto-properties.
 */
using System;

using System.Runtime.InteropServices;

namespace bradenex
{
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("bradenex.SupplierAuthorization")]
    [Guid("AB21BC85-55AA-4F3C-BE3E-10C9BA9226FE")]
    [ComVisible(true)]
    public class SupplierAuthorization : ISupplierAuthorization
    {
        public int authNumber { get; set; }
        public String itemISO { get; set; }
        public String itemName { get; set; }
        /// <summary>
        /// The four DateTime properties are value types, so an unset one reads as DateTime.MinValue
        /// rather than null.
        /// </summary>
        public DateTime itemDateFrom { get; set; }
        public DateTime itemDateTo { get; set; }
        public int contractNumber { get; set; }
        public String contractName { get; set; }
        public DateTime contractDateFrom { get; set; }
        public DateTime contractDateTo { get; set; }
    }
}
