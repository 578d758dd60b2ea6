/*
 * Payment participation input that a COM client fills before calling GetPaymentParticipation, with
 * the medicine lines set up in two steps: CreateMedicinesIn, then AddMedicine for each index.
 */
using System;
using System.Runtime.InteropServices;

namespace ws_si_lks
{
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("ws_si_lks.PaymentInput")]
    [Guid("4132949F-87E9-419D-AF76-47BC1534BA53")]
    [ComVisible(true)]
    public class PaymentInput : IPaymentInput
    {
        public string employee { get; set; }
        public string ssn { get; set; }
        public int foreignInsurance { get; set; }
        public DateTime date { get; set; }
        public string siType { get; set; }
        public int dosingCard { get; set; }
        public int processingNr { get; set; }
        public int prescriptionNr { get; set; }
        public int pharmacist { get; set; }
        public MedicineInput[] medicinesIn { get; set; }

        /// <summary>
        /// Replaces any earlier array with one of medicineCount null slots and returns its length;
        /// a negative count throws.
        /// </summary>
        public int CreateMedicinesIn(int medicineCount)
        {
            medicinesIn = new MedicineInput[medicineCount];
            return medicinesIn.Length;
        }

        /// <summary>
        /// Needs CreateMedicinesIn first and an index from 0 to count minus 1; a slot left unfilled
        /// stays null and makes the later conversion fail.
        /// </summary>
        public int AddMedicine(int index, MedicineInput mi)
        {
            medicinesIn[index] = mi;
            return index;
        }
    }
}
