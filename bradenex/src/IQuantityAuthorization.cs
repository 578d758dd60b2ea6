/*
 * COM-visible record for one quantity authorization, copied field by field from a MagnHeimild
 * entry. authNumber and refundPercent are integers, while the maximum refund and the
 * next-admission values are strings.
 */
using System;

using System.Runtime.InteropServices;
using webServiceBase;

namespace bradenex
{
	[Guid("DB98719D-84DA-46BB-A7A0-2DC835A0A204")]
    [ComVisible(true)]
    public interface IQuantityAuthorization
	{
            int authNumber { get; set; }
            String itemISO { get; set; }
            String itemName { get; set; }
            String itemDesc { get; set; }
            String maxRefundPerItem { get; set; }
            int refundPercent { get; set; }
            String QuantityAuthorizationOfNextAdmission { get; set; }
            String monthOfNextAdmission { get; set; }
	}
}
