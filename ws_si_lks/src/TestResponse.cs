/*
 * Reports a test call outcome to COM clients: an int success flag, the Test payload, and
 * ErrorMessage, all set independently.
 */
using System;
using System.Runtime.InteropServices;

namespace ws_si_lks
{
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("ws_si_lks.TestResponse")]
    [Guid("5D3C3CD9-175E-433E-BE8E-81B9A381C87C")]
    [ComVisible(true)]
    public class TestResponse : ITestResponse
    {
        public int success { get; set; }
        public Test test { get; set; }
        public string ErrorMessage { get; set; }
    }
}
