/*
 * COM-visible response. On success it is 1 with test filled; on failure it is 0, with ErrorMessage
 * set and test unset.
 */
using System;

using System.Runtime.InteropServices;
using webServiceBase;

namespace bradenex
{
	[Guid("9A7C0076-490A-44B0-B2A5-5F0558A692DE")]
    [ComVisible(true)]
    public interface ITestResponse
	{
        int success { get; set; }
        Test test { get; set; }
        String ErrorMessage { get; set; }
	}
}
