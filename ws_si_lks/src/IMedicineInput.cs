/*
 * Describes one medicine line of a payment request for COM clients.
 */
using System;
using System.Runtime.InteropServices;

namespace ws_si_lks
{
    /// <summary>
    /// COM clients find the interface by this Guid, so changing it breaks registered callers.
    /// </summary>
    [GuidAttribute("93DEF66E-09D6-4276-AA80-7B342E6B43F8")]
    [ComVisible(true)]
    public interface IMedicineInput
    {
        int lineNr { get; set; }
        int prescriptionSerialNr { get; set; }
        DateTime prescriptionDate { get; set; }
        int doctorNr { get; set; }
        int tip { get; set; }
        string nordicCoding { get; set; }
        int quantity { get; set; }
        int amount { get; set; }
    }
}
