/*
 * One entry of QAOutput.authorizations, exposed to COM through IQuantityAuthorization; every
 * property is a plain auto-property with no validation.
 */
using System;

using System.Runtime.InteropServices;

namespace bradenex
{
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("bradenex.QuantityAuthorization")]
    [Guid("F1FFDBC0-1AA6-4B11-84B1-01D1BAD1FB26")]
    [ComVisible(true)]
    public class QuantityAuthorization : IQuantityAuthorization
    {
        public int authNumber { get; set; }
        public String itemISO { get; set; }
        public String itemName { get; set; }
        public String itemDesc { get; set; }
        /// <summary>
        /// A String, not a number: nothing here parses or formats the amount.
        /// </summary>
        public String maxRefundPerItem { get; set; }
        public int refundPercent { get; set; }
        public String QuantityAuthorizationOfNextAdmission { get; set; }
        public String monthOfNextAdmission { get; set; }
    }
}
