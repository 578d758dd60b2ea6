/*
 * A COM-creatable class whose constructor stores a LekHandler in the inherited handler field. Each
 * method casts that field back to LekHandler and forwards its arguments unchanged, so results and
 * error reporting come from the handler.
 */
using System.Runtime.InteropServices;

using webServiceBase;

namespace ws_si_lek
{
    // The COM class that the till program creates for the medicine payment participation.
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("ws_si_lek.LekService")]
    [Guid("6AF8E38E-473D-452E-8D91-3638ABCB9C86")]
    [ComVisible(true)]
    public class LekService : Service, ILekServiceInterface
    {
        public LekService()
        {
            // The casts below depend on this assignment.
            handler = new LekHandler();
        }

        public TestResponse GetTestResponse(string username, string password, string address, string sender)
        {
            return ((LekHandler)handler).GetTestResponse(username, password, address, sender);
        }

        public PaymentParticipation GetPaymentParticipation(string username, string password, string address, string sender, PaymentInput pi)
        {
            return ((LekHandler)handler).GetPaymentParticipation(username, password, address, sender, pi);
        }
    }
}
