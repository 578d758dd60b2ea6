/*
 * COM-visible quantity-authorization result: the reply's row number plus mapped authorizations,
 * which stay unset when the reply has none.
 */
using System;

using System.Runtime.InteropServices;
using webServiceBase;

namespace bradenex
{
	[Guid("BE9CEC54-0574-4E24-95A0-F549E1AAD457")]
    [ComVisible(true)]
    public interface IQAOutput
	{
            int serialNr { get; set; }
            QuantityAuthorization[] authorizations { get; set; }
	}
}
