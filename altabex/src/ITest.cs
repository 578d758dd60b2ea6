/*
 * COM-visible contract for the test call result, holding the serial number from profun.
 */
using System;
using System.Runtime.InteropServices;

namespace altabex
{
    /// <summary>
    /// Test result
    /// </summary>
    [ComVisible(true)]
    [Guid("A89108EF-0E6C-42F4-90DF-631E7C98107E")]
    public interface ITest
    {
        int serialNr { get; set; }
    }
}
