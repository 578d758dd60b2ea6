using System;
using System.Runtime.InteropServices;

namespace altabex
{
    /// <summary>
    /// Customer Input: the person's kennitala, the date of the status and the employee asking
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("altabex.CustomerInput")]
    [Guid("D34CC2AE-EEAD-492C-AF69-C7D2A98A90C4")]
    [ComVisible(true)]
    public class CustomerInput : ICustomerInput
    {
        public string ssn { get; set; }
        public DateTime date { get; set; }
        public string employee { get; set; }
    }
}
