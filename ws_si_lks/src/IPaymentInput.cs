/*
 * Gathers the data that a COM client fills in for one payment participation request before passing
 * it to GetPaymentParticipation.
 */
using System;
using System.Runtime.InteropServices;

namespace ws_si_lks
{
    [GuidAttribute("39000E2A-03CD-4CAD-861A-49220900BA24")]
    [ComVisible(true)]
    public interface IPaymentInput
    {
        string employee { get; set; }
        string ssn { get; set; }
        int foreignInsurance { get; set; }
        DateTime date { get; set; }
        string siType { get; set; }
        int dosingCard { get; set; }
        int processingNr { get; set; }
        int prescriptionNr { get; set; }
        int pharmacist { get; set; }
        MedicineInput[] medicinesIn { get; set; }
        /// <summary>
        /// These methods give a sizing step and a per-index fill step for medicinesIn, so a caller
        /// sizes the array before adding to it. The implementing class decides what the int results
        /// mean.
        /// </summary>
        int CreateMedicinesIn(int medicineCount);
        int AddMedicine(int index, MedicineInput mi);
    }
}
