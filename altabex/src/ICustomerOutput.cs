/*
 * COM-visible contract for the patient status fields that SfrHandler copies, unchanged, from a
 * stadasjuklings reply into English-named properties.
 */
using System;
using System.Runtime.InteropServices;

namespace altabex
{
    /// <summary>
    /// Customer Output
    /// </summary>
    [ComVisible(true)]
    [Guid("C7867D79-247C-454E-A0FF-348DA006E57F")]
    public interface ICustomerOutput
    {
        int serialNr { get; set; }
        int inHospital { get; set; }
        int insured { get; set; }
        string notInsuredInfo { get; set; }
        int discountCard { get; set; }
        string status { get; set; }
        string address { get; set; }
        string postCode { get; set; }
        /// <summary>
        /// Filled from the reply's sveitafelag field.
        /// </summary>
        string town { get; set; }
    }
}
