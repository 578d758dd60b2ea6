/*
 * Wraps a payment result for COM clients as an int success flag, the PaymentOutput in po, and an
 * ErrorMessage.
 */
using System.Runtime.InteropServices;

namespace ws_si_lks
{
    [GuidAttribute("F34F33DE-2103-4D78-8269-01B1C0DDB20D")]
    [ComVisible(true)]
    public interface IPaymentParticipation
    {
        int success { get; set; }
        PaymentOutput po { get; set; }
        string ErrorMessage { get; set; }
    }
}
