/*
 * One medicine line that a COM client fills and places in PaymentInput.medicinesIn; LksHandler
 * copies every property into a lyfRec, so unset fields are sent as zero or null.
 */
using System;
using System.Runtime.InteropServices;

namespace ws_si_lks
{
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("ws_si_lks.MedicineInput")]
    [Guid("8B013B18-1E17-480B-9F4B-629D5DD96BAF")]
    [ComVisible(true)]
    public class MedicineInput : IMedicineInput
    {
        public int lineNr { get; set; }
        public int prescriptionSerialNr { get; set; }
        public DateTime prescriptionDate { get; set; }
        public int doctorNr { get; set; }
        public int tip { get; set; }
        public string nordicCoding { get; set; }
        public int quantity { get; set; }
        public int amount { get; set; }
    }
}
