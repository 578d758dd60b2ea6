/*
 * COM-visible response. On success it is 1 with qaOut filled; on failure it is 0, with
 * ErrorMessage set and qaOut unset.
 */
using System;

using System.Runtime.InteropServices;
using webServiceBase;

namespace bradenex
{
	[Guid("DB5F8DFB-9E40-4E28-B862-C816AE60D1D8")]
    [ComVisible(true)]
    public interface IQAResponse
	{
        int success { get; set; }
        QAOutput qaOut { get; set; }
        String ErrorMessage { get; set; }
	}
}
