/*
 * COM-visible result of the test call, holding only the reply's row number.
 */
using System;

using System.Runtime.InteropServices;
using webServiceBase;

namespace bradenex
{
	[Guid("A89108EF-0E6C-42F4-90DF-631E7C98107E")]
    [ComVisible(true)]
    public interface ITest
	{
            int serialNr { get; set; }
	}
}
