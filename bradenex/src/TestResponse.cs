/*
 * Returned by GetTestResponse; success is an int rather than a bool, and test and ErrorMessage
 * stay null unless assigned.
 */
using System;

using System.Runtime.InteropServices;

namespace bradenex
{
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("bradenex.TestResponse")]
    [Guid("C8AACDCA-0F7E-4143-9464-C5569DC83DE7")]
    [ComVisible(true)]
    public class TestResponse : ITestResponse
    {
        public int success { get; set; }
        public Test test { get; set; }
        public String ErrorMessage { get; set; }
    }
}
