using System;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Description;
namespace webServiceBase
{
    public class Handler
    {
        public WSHttpBinding myBinding;
        public Handler()
        {            
            myBinding = new WSHttpBinding();                
            myBinding.CloseTimeout.Add(new TimeSpan(0, 0, 5));
            myBinding.OpenTimeout.Add(new TimeSpan(0, 0, 5));
            myBinding.ReceiveTimeout.Add(new TimeSpan(0, 0, 5));
            myBinding.SendTimeout.Add(new TimeSpan(0, 0, 5));
            myBinding.BypassProxyOnLocal = false;
            myBinding.TransactionFlow = false;
#if NETFRAMEWORK
            myBinding.HostNameComparisonMode = HostNameComparisonMode.StrongWildcard;
#endif
            myBinding.MaxBufferPoolSize = 524288;
            myBinding.MaxReceivedMessageSize = 65536;
            myBinding.MessageEncoding = WSMessageEncoding.Text;
            myBinding.TextEncoding = System.Text.Encoding.UTF8;
            myBinding.UseDefaultWebProxy = true;
            myBinding.AllowCookies = false;
            myBinding.ReaderQuotas.MaxDepth = 32;
            myBinding.ReaderQuotas.MaxStringContentLength = 8192;
            myBinding.ReaderQuotas.MaxArrayLength = 16384;
            myBinding.ReaderQuotas.MaxBytesPerRead = 4096;
            myBinding.ReaderQuotas.MaxNameTableCharCount = 16384;
            myBinding.ReliableSession.Ordered = true;
            myBinding.ReliableSession.InactivityTimeout.Add(new TimeSpan(0, 0, 5));
            myBinding.ReliableSession.Enabled = false;
            myBinding.Security.Mode = SecurityMode.TransportWithMessageCredential;
            myBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
            myBinding.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.None;
#if NETFRAMEWORK
            myBinding.Security.Transport.Realm = "";
#endif
            myBinding.Security.Message.ClientCredentialType = MessageCredentialType.UserName;
            myBinding.Security.Message.NegotiateServiceCredential = true;
        }
        private delegate IPHostEntry GetHostEntryHandler(string ip);

        public string GetAllMessageInfo(Exception e)
        {
            string AllMessageInfo = e.Message + Environment.NewLine;

            if (e.InnerException != null) { AllMessageInfo = AllMessageInfo + " - " + GetAllMessageInfo(e.InnerException); }

            return AllMessageInfo;
        }

        public string ConnectionError(string address)
        {
            string connectionStatus = "";
            try
            {
                Dns.GetHostEntry(address);
            }
            catch (SocketException e)
            {
                connectionStatus = e.Source + "( " + e.ErrorCode + " ): " + GetAllMessageInfo(e) + Environment.NewLine;
            }
            catch (Exception e)
            {
                connectionStatus = e.Source + ": " + GetAllMessageInfo(e);
            }
            return connectionStatus;
        }
    }
}
