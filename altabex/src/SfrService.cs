using System.Runtime.InteropServices;
using webServiceBase;

namespace altabex
{
    /// <summary>
    /// The COM interface of the test call and the patient status
    /// </summary>
    [ComVisible(true)]
    [Guid("8D8989D4-342E-4B1B-A4C8-B1CCA2390247")]
    public interface ISfrServiceInterface
    {
        [DispId(1)]
        TestResponse GetTestResponse(string username, string password, string address, string sender);
        [DispId(2)]
        CustomerStatus GetCustomerStatus(string username, string password, string address, string sender, CustomerInput ci);
    }

    /// <summary>
    /// The COM class that the till program creates for the test call and the patient status
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("altabex.SfrService")]
    [Guid("05E89B69-3D40-4A2B-B296-F1C1A9584BDD")]
    [ComVisible(true)]
    public class SfrService : Service, ISfrServiceInterface
    {
        public SfrService()
        {
            handler = new SfrHandler();
        }

        public TestResponse GetTestResponse(string username, string password, string address, string sender)
        {
            return ((SfrHandler)handler).GetTestResponse(username, password, address, sender);
        }

        public CustomerStatus GetCustomerStatus(string username, string password, string address, string sender, CustomerInput ci)
        {
            return ((SfrHandler)handler).GetCustomerStatus(username, password, address, sender, ci);
        }
    }
}
