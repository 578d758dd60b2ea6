/*
 * COM-visible response. On success it is 1 with saOut filled; on failure it is 0, with
 * ErrorMessage set and saOut unset.
 */
using System;

using System.Runtime.InteropServices;
using webServiceBase;

namespace bradenex
{
	[Guid("A056C620-3B18-4FA7-96D7-8B7599798A1C")]
    [ComVisible(true)]
    public interface ISAResponse
	{
        int success { get; set; }
        SAOutput saOut { get; set; }
        String ErrorMessage { get; set; }
	}
}
