/*
 * Calls the remote service over WCF for a connection test and a patient status lookup, and turns
 * the replies into COM-visible result objects. Each public method builds its own sfrClient from
 * the inherited myBinding and the given address, sets username credentials, opens it, makes one
 * call and closes it in a finally block. Exceptions from opening or the call are caught and
 * reported as success 0 with the flattened message chain instead of propagating.
 */
using System;
using System.ServiceModel;
using webServiceBase;
using altabex.serv.elbelia.sfr;

namespace altabex
{
    internal class SfrHandler : Handler
    {
        public TestResponse GetTestResponse(string username, string password, string address, string sender)
        {
            TestResponse response = new TestResponse();
            // A fresh client per call keeps address and credentials separate between calls; it is
            // built before the try, so an invalid address throws straight to the caller.
            sfrClient service = new sfrClient(myBinding, new EndpointAddress(address));
            try
            {
                // Credentials have to be set before Open, because a WCF channel factory's
                // credentials can no longer be changed once it is opened.
                service.ChannelFactory.Credentials.UserName.UserName = username;
                service.ChannelFactory.Credentials.UserName.Password = password;
                try
                {
                    if (service.State != CommunicationState.Opened) service.Open();
                    // Only radnumer_si of the profun reply is kept, as serialNr.
                    response.test = new Test { serialNr = service.profun(sender).radnumer_si };
                    response.success = 1;
                }
                catch (Exception e)
                {
                    // response.test is not assigned on this path; the text joins the exception and
                    // its inner exceptions.
                    response.ErrorMessage = GetAllMessageInfo(e);
                    response.success = 0;
                }
            }
            finally
            {
                // Close runs only on an opened client, so a failed Open or a faulted channel is
                // not closed here, where Close would throw again.
                if (service.State == CommunicationState.Opened) service.Close();
            }
            return response;
        }

        /// <summary>
        /// Copies reply fields onto output names, e.g. inniliggjandi to inHospital and sveitafelag
        /// to town.
        /// </summary>
        private CustomerOutput ConvertToCustomerOutput(StadaSjuklingsType stada)
        {
            return new CustomerOutput
            {
                serialNr = stada.radnumer_si,
                inHospital = stada.inniliggjandi,
                insured = stada.sjukratryggdur,
                notInsuredInfo = stada.skyringsjukratryggdur,
                discountCard = stada.afslattarkort,
                status = stada.stada,
                address = stada.heimilisfang,
                postCode = stada.postnumer,
                town = stada.sveitafelag
            };
        }

        public CustomerStatus GetCustomerStatus(string username, string password, string address, string sender, CustomerInput ci)
        {
            CustomerStatus response = new CustomerStatus();
            sfrClient service = new sfrClient(myBinding, new EndpointAddress(address));
            try
            {
                service.ChannelFactory.Credentials.UserName.UserName = username;
                service.ChannelFactory.Credentials.UserName.Password = password;
                try
                {
                    if (service.State != CommunicationState.Opened) service.Open();
                    // A null ci throws here and is reported as success 0; the reply is a struct,
                    // so it is never null.
                    response.co = ConvertToCustomerOutput(service.stadasjuklings(sender, ci.ssn, ci.date));
                    response.success = 1;
                }
                catch (Exception e)
                {
                    response.ErrorMessage = GetAllMessageInfo(e);
                    response.success = 0;
                }
            }
            finally
            {
                if (service.State == CommunicationState.Opened) service.Close();
            }
            return response;
        }
    }
}
