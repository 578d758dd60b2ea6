/*
 * Describes one medicine line of a payment result: the price split between insurer and customer,
 * the certificate window and free-text info.
 */
using System;
using System.Runtime.InteropServices;

namespace ws_si_lks
{
    [GuidAttribute("2C13C3F1-947D-40B8-85D8-009239DC53FA")]
    [ComVisible(true)]
    public interface IMedicineOutput
    {
        /// <summary>
        /// lineNr and nordicCoding share their names with fields of IMedicineInput.
        /// </summary>
        int lineNr { get; set; }
        string nordicCoding { get; set; }
        string paymentTagLSV { get; set; }
        string paymentTag { get; set; }
        int referencePrice { get; set; }
        int participationAmount { get; set; }
        int excessAmount { get; set; }
        int SIAmount { get; set; }
        int CustomerAmount { get; set; }
        int CustomerCalculatedAmount { get; set; }
        /// <summary>
        /// The window is two separate DateTime values, and the contract itself does not require
        /// From to come before To.
        /// </summary>
        DateTime certificateDateFrom { get; set; }
        DateTime certificateDateTo { get; set; }
        int certificateAccepted { get; set; }
        string info { get; set; }
    }
}
