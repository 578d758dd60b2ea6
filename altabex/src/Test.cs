/*
 * COM class for the test call result; GetTestResponse sets serialNr from the profun reply's
 * radnumer_si.
 */
using System;
using System.Runtime.InteropServices;

namespace altabex
{
    /// <summary>
    /// Test result
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("altabex.Test")]
    [Guid("2ED6BB49-BB08-4C6F-97C7-8B17FE9CB1BB")]
    [ComVisible(true)]
    public class Test : ITest
    {
        public int serialNr { get; set; }
    }
}
