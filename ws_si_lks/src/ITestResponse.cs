/*
 * Declares the result of GetTestResponse: an int success flag, an ErrorMessage, and a Test object.
 */
using System;
using System.Runtime.InteropServices;

namespace ws_si_lks
{
    [ComVisible(true)]
    [Guid("9A7C0076-490A-44B0-B2A5-5F0558A692DE")]
    public interface ITestResponse
    {
        int success { get; set; }
        Test test { get; set; }
        string ErrorMessage { get; set; }
    }

    /// <summary>
    /// ITest has its own Guid, so COM registers it separately from ITestResponse.
    /// </summary>
    [Guid("A89108EF-0E6C-42F4-90DF-631E7C98107E")]
    [ComVisible(true)]
    public interface ITest
    {
        int serialNr { get; set; }
    }
}
