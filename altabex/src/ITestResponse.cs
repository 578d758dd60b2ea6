using System;
using System.Runtime.InteropServices;

namespace altabex
{
    /// <summary>
    /// Answer of the test call
    /// </summary>
    [ComVisible(true)]
    [Guid("9A7C0076-490A-44B0-B2A5-5F0558A692DE")]
    public interface ITestResponse
    {
        int success { get; set; }
        Test test { get; set; }
        string ErrorMessage { get; set; }
    }
}
