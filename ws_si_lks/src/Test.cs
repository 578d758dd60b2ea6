/*
 * Holds a single serialNr for COM clients, the payload that TestResponse carries.
 */
using System;
using System.Runtime.InteropServices;

namespace ws_si_lks
{
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("ws_si_lks.Test")]
    [Guid("22993DD2-17D7-44EE-A111-C970A2CC3F58")]
    [ComVisible(true)]
    public class Test : ITest
    {
        public int serialNr { get; set; }
    }
}
