/*
 * A COM-creatable class for the lks service. Its constructor stores an LksHandler in the inherited
 * handler field, and each of the four methods casts that field back and forwards its arguments
 * unchanged. Results come from the handler, including failures, which arrive as success 0 with an
 * ErrorMessage. COM clients create the class by its ProgId.
 */
using System.Runtime.InteropServices;
using altabex;
using webServiceBase;

namespace ws_si_lks
{
    // The COM class that the till program creates for the pharmacy's payment participation, patient status and requests.
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("ws_si_lks.LksService")]
    [Guid("E092FBD5-98A0-4C17-B16F-4C65A628037C")]
    [ComVisible(true)]
    public class LksService : Service, ILksServiceInterface
    {
        public LksService()
        {
            // Every cast below depends on this assignment.
            handler = new LksHandler();
        }

        public TestResponse GetTestResponse(string username, string password, string address, string sender)
        {
            return ((LksHandler)handler).GetTestResponse(username, password, address, sender);
        }

        public PaymentParticipation GetPaymentParticipation(string username, string password, string address, string sender, PaymentInput pi)
        {
            return ((LksHandler)handler).GetPaymentParticipation(username, password, address, sender, pi);
        }

        public CustomerStatus GetCustomerStatus(string username, string password, string address, string sender, CustomerInput ci)
        {
            return ((LksHandler)handler).GetCustomerStatus(username, password, address, sender, ci);
        }

        public ActiveRequests GetActiveRequests(string username, string password, string address, string sender, RequestsInput ri)
        {
            return ((LksHandler)handler).GetActiveRequests(username, password, address, sender, ri);
        }
    }
}
