/*
 * Carries a payment-participation result to COM clients as plain settable properties, including a
 * MedicineOutput array for per-item detail. It holds no logic, so whoever fills it decides every
 * value.
 */
using System;
using System.Runtime.InteropServices;

namespace ws_si_lks
{
    /// <summary>
    /// ClassInterfaceType.None exposes members only through IPaymentOutput. The fixed Guid is the
    /// registered class ID, so changing it breaks clients already bound to it.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("ws_si_lks.PaymentOutput")]
    [Guid("D2B57F26-E017-4580-AD18-5F4473C178D1")]
    [ComVisible(true)]
    public class PaymentOutput : IPaymentOutput
    {
        public int serialSI { get; set; }
        public DateTime validToEndOf { get; set; }
        public string name { get; set; }
        public int insured { get; set; }
        public string notInsuredInfo { get; set; }
        public string status { get; set; }
        public DateTime startOfPeriod { get; set; }
        public int periodPayed { get; set; }
        public int level { get; set; }
        public decimal percent { get; set; }
        public int totalAmount { get; set; }
        public int totalParticipationAmount { get; set; }
        public int totalExcessAmount { get; set; }
        public int totalSIAmount { get; set; }
        public int totalCustomerAmount { get; set; }
        public int totalCustomerCalculatedAmount { get; set; }
        public MedicineOutput[] medicinesOut { get; set; }
    }
}
