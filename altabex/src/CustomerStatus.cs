using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Runtime.InteropServices;
using altabex.serv.elbelia.sfr;

namespace altabex
{

    /// <summary>
    /// Customer Status 
    /// </summary>
    [Guid("5A3084AD-34F8-4BCA-961E-DD8CCF6654D6")]
    [ComVisible(true)]
    public class CustomerStatus : ICustomerStatus
    {
        /// <summary>
        /// Success value 
        /// </summary>
        public int success { get; set; }

        /// <summary>
        /// Customer output 
        /// </summary>
        public CustomerOutput co { get; set; }

        /// <summary>
        /// Error message
        /// </summary>
        public string ErrorMessage { get; set; }
    }
}
