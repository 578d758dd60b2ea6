/*
 * Describes one request line for COM clients: a line number, a prescription serial number and an
 * Active flag held as an int.
 */
using System;
using System.Runtime.InteropServices;

namespace ws_si_lks
{
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("ws_si_lks.Request")]
    [Guid("E3866CCE-2C2C-4438-94BB-44518230288D")]
    [ComVisible(true)]
    public class Request : IRequest
    {
        public int lineNr { get; set; }
        public int prescriptionSerialNr { get; set; }
        public int Active { get; set; }
    }
}
