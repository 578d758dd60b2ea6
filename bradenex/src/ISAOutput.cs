/*
 * COM-visible supplier-authorization result: the reply's row number plus mapped authorizations,
 * which stay unset when the reply has none.
 */
using System;

using System.Runtime.InteropServices;
using webServiceBase;

namespace bradenex
{
	[Guid("2573314B-3A06-4928-A118-62969CFAF568")]
    [ComVisible(true)]
    public interface ISAOutput
	{
            int serialNr { get; set; }
            SupplierAuthorization[] authorizations { get; set; }
	}
}
