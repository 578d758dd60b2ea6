/*
 * COM-visible record for one supplier authorization, copied from a HeimildBirgja entry. It carries
 * the item's and the contract's validity as two separate from/to DateTime pairs, alongside the
 * contract number and name.
 */
using System;

using System.Runtime.InteropServices;
using webServiceBase;

namespace bradenex
{
	[Guid("09461406-F263-4378-B487-B0034517AA12")]
    [ComVisible(true)]
    public interface ISupplierAuthorization
	{
            int authNumber { get; set; }
            String itemISO { get; set; }
            String itemName { get; set; }
            DateTime itemDateFrom { get; set; }
            DateTime itemDateTo { get; set; }
            int contractNumber { get; set; }
            String contractName { get; set; }
            DateTime contractDateFrom { get; set; }
            DateTime contractDateTo { get; set; }
	}
}
