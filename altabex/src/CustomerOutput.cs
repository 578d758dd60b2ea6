using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Runtime.InteropServices;
using altabex.serv.elbelia.sfr;


namespace altabex
{
    /// <summary>
    /// Customer Output  
    /// </summary>
    [ComVisible(true)]
    [Guid("FA60C9AC-953E-46C3-8E50-01E0FC5DD0D5")]
    public class CustomerOutput : ICustomerOutput
    {
        
        /// <summary>
        /// Customer ID
        /// </summary>
        public int serialNr { get; set; }
        /// <summary>
        /// In hospital
        /// </summary>
        public int inHospital { get; set; }
        /// <summary>
        /// Insurance status
        /// </summary>
        public int insured { get; set; }
        /// <summary>
        /// Reason
        /// </summary>
        public string notInsuredInfo { get; set; }
        /// <summary>
        /// Discount card
        /// </summary>
        public int discountCard { get; set; }
        /// <summary>
        /// Status
        /// </summary>
        public string status { get; set; }
        /// <summary>
        /// Address
        /// </summary>
        public string address { get; set; }
        /// <summary>
        /// Post code
        /// </summary>
        public string postCode { get; set; }
        /// <summary>
        /// where you live
        /// </summary>
        public string town { get; set; }
    }
}
