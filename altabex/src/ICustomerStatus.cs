/*
 * COM-visible shape of a status lookup result: success 1 with co filled, or 0 with ErrorMessage
 * set.
 */
using System;
using System.Runtime.InteropServices;

namespace altabex
{
    /// <summary>
    /// Customer Status
    /// </summary>
    [ComVisible(true)]
    [Guid("54F122B7-E0BE-4C9D-B84A-1A6CB48BD961")]
    public interface ICustomerStatus
    {
        int success { get; set; }
        CustomerOutput co { get; set; }
        string ErrorMessage { get; set; }
    }
}
