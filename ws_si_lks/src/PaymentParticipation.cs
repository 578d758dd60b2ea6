/*
 * Wraps one call outcome for COM clients: an int success flag, the PaymentOutput payload in po,
 * and ErrorMessage text, each set independently.
 */
using System;
using System.Runtime.InteropServices;

namespace ws_si_lks
{
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("ws_si_lks.PaymentParticipation")]
    [Guid("285FC516-1922-49EF-A9D3-5760B99D6655")]
    [ComVisible(true)]
    public class PaymentParticipation : IPaymentParticipation
    {
        public int success { get; set; }
        public PaymentOutput po { get; set; }
        public string ErrorMessage { get; set; }
    }
}
