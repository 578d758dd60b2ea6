/*
 * Holds a payment participation result: the insured person's coverage status and period, summed
 * amounts, and per-line results in medicinesOut.
 */
using System;
using System.Runtime.InteropServices;

namespace ws_si_lks
{
    [GuidAttribute("C4345BF2-06AA-44EC-B9CC-0648D99F5FAB")]
    [ComVisible(true)]
    public interface IPaymentOutput
    {
        int serialSI { get; set; }
        DateTime validToEndOf { get; set; }
        string name { get; set; }
        int insured { get; set; }
        string notInsuredInfo { get; set; }
        string status { get; set; }
        DateTime startOfPeriod { get; set; }
        int periodPayed { get; set; }
        int level { get; set; }
        /// <summary>
        /// percent is the only decimal member, and every amount here is an int.
        /// </summary>
        decimal percent { get; set; }
        /// <summary>
        /// The total fields share their names with the per-line amount fields of IMedicineOutput.
        /// </summary>
        int totalAmount { get; set; }
        int totalParticipationAmount { get; set; }
        int totalExcessAmount { get; set; }
        int totalSIAmount { get; set; }
        int totalCustomerAmount { get; set; }
        int totalCustomerCalculatedAmount { get; set; }
        MedicineOutput[] medicinesOut { get; set; }
    }
}
