using System;
using System.Linq;
using System.Text;
using SI.service.si.sfr;
using SI.service.si.gtk;
using System.ServiceModel;
using System.ServiceModel.Channels;


namespace SI
{
    internal class SIHandler
    {
        private readonly sfrClient _sfrClient;
        private readonly gtkClient _gtkClient;

        /// <summary>
        /// This class creates the connection to SI's webservice using WCF
        /// </summary>
        /// <param name="address">The address where the WSDL file resides</param>
        /// <param name="username">The username used to access the SI web serivce</param>
        /// <param name="password">The password used to access the SI web service</param>
        public SIHandler(string address, string username, string password)
        {
            WSHttpBinding b = new WSHttpBinding();

            b.CloseTimeout = new TimeSpan(0,0,5);
            b.OpenTimeout = new TimeSpan(0,0,5);
            b.ReceiveTimeout = new TimeSpan(0,0,5);
            b.SendTimeout = new TimeSpan(0,0,5);
            b.BypassProxyOnLocal = false;
            b.TransactionFlow = false;
#if NETFRAMEWORK
            b.HostNameComparisonMode = HostNameComparisonMode.StrongWildcard;
#endif
            b.MaxBufferPoolSize = 524288;
            b.MaxReceivedMessageSize = 2147483647;
            b.MessageEncoding = WSMessageEncoding.Text;
            b.TextEncoding = Encoding.UTF8;
            b.UseDefaultWebProxy = true;
            b.AllowCookies = false;

            //
            // ReaderQuotas
            //
            b.ReaderQuotas.MaxDepth = 32;
            b.ReaderQuotas.MaxStringContentLength = 65536;
            b.ReaderQuotas.MaxArrayLength = 65536;
            b.ReaderQuotas.MaxBytesPerRead = 4096;
            b.ReaderQuotas.MaxNameTableCharCount = 65536;

            //
            // ReliableSession
            //
            b.ReliableSession.Ordered = true;
            b.ReliableSession.InactivityTimeout = new TimeSpan(0, 0, 5);
            b.ReliableSession.Enabled = false;

            //
            // Security
            //
            b.Security.Mode = SecurityMode.TransportWithMessageCredential;
            b.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
            b.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.None;
#if NETFRAMEWORK
            b.Security.Transport.Realm = "";
#endif
            b.Security.Message.ClientCredentialType = MessageCredentialType.UserName;
            b.Security.Message.NegotiateServiceCredential = true;

            var address1 = new EndpointAddress(address);

            _sfrClient = new sfrClient(b, address1);
            _sfrClient.ChannelFactory.Credentials.UserName.UserName = username;
            _sfrClient.ChannelFactory.Credentials.UserName.Password = password;
            _gtkClient = new gtkClient(b, address1);
            _gtkClient.ChannelFactory.Credentials.UserName.UserName = username;
            _gtkClient.ChannelFactory.Credentials.UserName.Password = password;
        }

        /// <summary>
        /// Helper function for concating soap fault messages from webservice
        /// </summary>
        /// <param name="e">Exception from Web service</param>
        private static string GetAllMessageInfo(System.Exception e)
        {
            string message = e.Message + Environment.NewLine;

            if (e.InnerException != null)
                message += " - " + GetAllMessageInfo(e.InnerException);

            return message;
        }
        
        /// <summary>
        /// Functions for communcating with sfrClient and gtkClient in order to establish a connection and call a webmethod
        /// </summary>
        public WrapperTypes.GreidsluStadaNidurstada GreidsluStada(WrapperTypes.IInntak inntak)
        {
            var greidsluStadaNidurstada = new WrapperTypes.GreidsluStadaNidurstada();

            try
            {
                if (_sfrClient.State != CommunicationState.Opened)
                {
                    _sfrClient.Open();
                }
                
                greidsluStadaNidurstada.GreidsluStada = WrapperConverters.ConvertToGreidsluStada(_sfrClient.greidslustada(inntak.sendandi, inntak.kennitala, inntak.dagsetning));
                ((WrapperTypes.ResultItem) greidsluStadaNidurstada.Result).Success = true;
             }
            catch (Exception e)
            {
                ((WrapperTypes.ResultItem)greidsluStadaNidurstada.Result).Message = GetAllMessageInfo(e);
                ((WrapperTypes.ResultItem)greidsluStadaNidurstada.Result).Success = false;
            }
            finally
            {
                if (_sfrClient.State == CommunicationState.Opened)
                {
                    _sfrClient.Close();
                    
                }
            }
            return greidsluStadaNidurstada;

        }

        public WrapperTypes.GtkGreidsluStadaNidurstada GtkGreidsluStada(WrapperTypes.IInntak inntak)
        {
            var greidsluStadaNidurstada = new WrapperTypes.GtkGreidsluStadaNidurstada();

            try
            {
                if (_gtkClient.State != CommunicationState.Opened)
                {
                    _gtkClient.Open();
                }
                greidsluStadaNidurstada.GreidsluStada = WrapperConverters.ConvertToGtkGreidsluStada(_gtkClient.greidslustada(inntak.sendandi, inntak.kennitala, inntak.dagsetning));
                ((WrapperTypes.ResultItem)greidsluStadaNidurstada.Result).Success = true;
            }
            catch (Exception e)
            {
                ((WrapperTypes.ResultItem)greidsluStadaNidurstada.Result).Message = GetAllMessageInfo(e);
                ((WrapperTypes.ResultItem)greidsluStadaNidurstada.Result).Success = false;
            }
            finally
            {
                if (_gtkClient.State == CommunicationState.Opened)
                {
                    _gtkClient.Close();

                }
            }
            return greidsluStadaNidurstada;


            
        }

        public WrapperTypes.ProfunNidurstada Profun(string sendandi)
        {
            var ProfunNidurstada = new WrapperTypes.ProfunNidurstada();
            try
            {
                if (_sfrClient.State != CommunicationState.Opened)
                {
                    _sfrClient.Open();
                }
                ProfunNidurstada.Profun = WrapperConverters.ConvertToProfun(_sfrClient.profun(sendandi));
                ((WrapperTypes.ResultItem)ProfunNidurstada.Result).Success = true;
            }
            catch (Exception e)
            {
                ((WrapperTypes.ResultItem)ProfunNidurstada.Result).Message = GetAllMessageInfo(e);
                ((WrapperTypes.ResultItem)ProfunNidurstada.Result).Success = false;
            }
            finally
            {
                if (_sfrClient.State == CommunicationState.Opened)
                {
                    _sfrClient.Close();

                }
            }
            return ProfunNidurstada;

        }

        public WrapperTypes.StadaSjuklingsNidurstada StadaSjuklings(WrapperTypes.IInntak inntak)
        {
            var StadaSjuklingsNidurstada = new WrapperTypes.StadaSjuklingsNidurstada();
            try
            {
                if (_sfrClient.State != CommunicationState.Opened)
                {
                    _sfrClient.Open();
                }
                StadaSjuklingsNidurstada.StadaSjuklings = WrapperConverters.ConvertToStadaSjuklings(_sfrClient.stadasjuklings(inntak.sendandi, inntak.kennitala, inntak.dagsetning));
                ((WrapperTypes.ResultItem)StadaSjuklingsNidurstada.Result).Success = true;
            }
            catch (Exception e)
            {
                ((WrapperTypes.ResultItem)StadaSjuklingsNidurstada.Result).Message = GetAllMessageInfo(e);
                ((WrapperTypes.ResultItem)StadaSjuklingsNidurstada.Result).Success = false;
            }
            finally
            {
                if (_sfrClient.State == CommunicationState.Opened)
                {
                    _sfrClient.Close();

                }
            }
            return StadaSjuklingsNidurstada;
        }

        public WrapperTypes.TryggingaskraNidurstada Tryggingaskra(string sendandi)
        {
            var tryggingaskraNidurstada = new WrapperTypes.TryggingaskraNidurstada();

            try
            {
                if (_sfrClient.State != CommunicationState.Opened)
                {
                    _sfrClient.Open();
                }
                tryggingaskraNidurstada.Tryggingaskra = WrapperConverters.ConvertToTryggingaSkra(_sfrClient.tryggingaskra(sendandi));
                ((WrapperTypes.ResultItem)tryggingaskraNidurstada.Result).Success = true;
            }
            catch (Exception e)
            {
                ((WrapperTypes.ResultItem)tryggingaskraNidurstada.Result).Message = GetAllMessageInfo(e);
                ((WrapperTypes.ResultItem)tryggingaskraNidurstada.Result).Success = false;
            }
            finally
            {
                if (_sfrClient.State == CommunicationState.Opened)
                {
                    _sfrClient.Close();

                }
            }
            return tryggingaskraNidurstada;
        }
    }
}
