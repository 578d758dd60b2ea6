/*
 * COM-visible contract for lookup input; GetCustomerStatus sends ssn and date to the patient
 * status call.
 */
using System;
using System.Runtime.InteropServices;

namespace altabex
{
    /// <summary>
    /// Customer Input
    /// </summary>
    [ComVisible(true)]
    [Guid("6EB4FABE-5F1C-4CD9-B00A-0722B47FA709")]
    public interface ICustomerInput
    {
        string ssn { get; set; }
        DateTime date { get; set; }
        string employee { get; set; }
    }
}
