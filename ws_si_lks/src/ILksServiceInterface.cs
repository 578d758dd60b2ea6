/*
 * Declares the COM-visible contract through which non-.NET callers reach four service calls. Each
 * call takes the same username, password, address and sender strings, and three of them also take
 * an input object.
 */
using System.Runtime.InteropServices;
using altabex;

namespace ws_si_lks
{
    [GuidAttribute("E05506BF-D514-4E57-A1E8-C0EF2ADD8FB9")]
    [ComVisible(true)]
    public interface ILksServiceInterface
    {
        /// <summary>
        /// Late-bound COM clients call these methods by their fixed DispIds, so changing or reusing
        /// a number breaks existing callers.
        /// </summary>
        [DispIdAttribute(1)]
        TestResponse GetTestResponse(string username, string password, string address, string sender);
        [DispIdAttribute(2)]
        PaymentParticipation GetPaymentParticipation(string username, string password, string address, string sender, PaymentInput pi);
        [DispIdAttribute(3)]
        CustomerStatus GetCustomerStatus(string username, string password, string address, string sender, CustomerInput ci);
        [DispIdAttribute(4)]
        ActiveRequests GetActiveRequests(string username, string password, string address, string sender, RequestsInput ri);
    }
}
