/*
 * One medicine line of a payment participation reply, filled by LksHandler from a lyfRec. The
 * three certificate properties are set only when the reply carries them; otherwise a caller reads
 * DateTime.MinValue and 0.
 */
using System;
using System.Runtime.InteropServices;

namespace ws_si_lks
{
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("ws_si_lks.MedicineOutput")]
    [Guid("E59785BD-4852-436F-B407-0493216029C3")]
    [ComVisible(true)]
    public class MedicineOutput : IMedicineOutput
    {
        public int lineNr { get; set; }
        public string nordicCoding { get; set; }
        public string paymentTagLSV { get; set; }
        public string paymentTag { get; set; }
        public int referencePrice { get; set; }
        public int participationAmount { get; set; }
        public int excessAmount { get; set; }
        public int SIAmount { get; set; }
        public int CustomerAmount { get; set; }
        public int CustomerCalculatedAmount { get; set; }
        public DateTime certificateDateFrom { get; set; }
        public DateTime certificateDateTo { get; set; }
        public int certificateAccepted { get; set; }
        public string info { get; set; }
    }
}
