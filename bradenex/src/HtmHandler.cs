/*
 * Wraps three operations of a remote HtmClient service and turns their replies into COM-visible
 * response objects. Each public method builds a new client from the inherited myBinding and the
 * given address, sets the username and password, opens the channel and calls one service operation
 * with the sender. It then maps the reply through a matching Convert method and sets success to 1.
 * If opening, the call or the mapping throws, the method returns success 0 with an error message
 * instead of throwing. Every public method closes the channel in a finally block once it has been
 * opened.
 */
using System;

using webServiceBase;
using bradenex.serv.elbelia.htm;
using System.ServiceModel;

namespace bradenex
{
    class HtmHandler : Handler
    {
        public HtmHandler() : base() { }

        /// <summary>
        /// Only the reply's row number is carried over, into serialNr.
        /// </summary>
        private Test ConvertToTest(HtmSvar svar)
        {
            Test ret = new Test();

            ret.serialNr = svar.radnumer;

            return ret;
        }
        public TestResponse GetTestResponse(string username, string password, string address, string sender)
        {
            TestResponse ret;
            // A new client is built on every call, so nothing is shared between calls except the
            // inherited binding.
            EndpointAddress element = new EndpointAddress(address);
            HtmClient service = new HtmClient(myBinding, element);

            try
            {
                // Credentials are set before Open because a WCF channel factory's credentials
                // become read-only once it has opened.
                service.ChannelFactory.Credentials.UserName.UserName = username;
                service.ChannelFactory.Credentials.UserName.Password = password;

                ret = new TestResponse();

                // Only failures inside this block are caught, so an exception from setting
                // credentials propagates to the caller after the finally runs.
                try
                {
                    // A newly created client is in the Created state, so in practice this always
                    // opens the channel.
                    if (service.State != CommunicationState.Opened) service.Open();

                    ret.test = ConvertToTest (service.Profun(sender));

                    ret.success = 1;
                }
                catch (Exception ex)
                {
                    // The error text comes from the inherited GetAllMessageInfo, and test stays
                    // unset on this path.
                    ret.ErrorMessage = this.GetAllMessageInfo(ex);
                    ret.success = 0;
                }
            }
            finally
            {
                // Close runs only in the Opened state, so a channel that failed to open or faulted
                // is not closed here.
                if (service.State == CommunicationState.Opened) service.Close();
            }

            return ret;
        }

        /// <summary>
        /// When heimildir has entries, an array of the same length is allocated and each
        /// MagnHeimild is copied field by field into a QuantityAuthorization at the same index. For
        /// example, a reply with 3 entries gives authorizations[0..2]. A null or empty heimildir
        /// leaves authorizations untouched.
        /// </summary>
        private QAOutput ConvertToQAOutput(HtmMagnHeimildSvar svar)
        {
            QAOutput ret = new QAOutput();

            ret.serialNr = svar.radnumer;

            if (svar.heimildir != null && svar.heimildir.Length > 0)
            {
                // The array is sized to the reply, so indices match one to one and no slot is left
                // empty.
                if (ret.authorizations == null) ret.authorizations = new QuantityAuthorization [svar.heimildir.Length];
                
                for (int i=0; i < svar.heimildir.Length; i++)
                {
                    QuantityAuthorization qa = new QuantityAuthorization();
                    MagnHeimild hm = svar.heimildir[i];

                    qa.authNumber = hm.nnr;
                    qa.itemISO = hm.gjaldalidur;
                    qa.itemName = hm.gjaldalidurheiti;
                    qa.itemDesc = hm.gjaldalidurskyring;
                    qa.maxRefundPerItem = hm.hamarksistykki;
                    qa.refundPercent = hm.hlutfallsI;
                    qa.QuantityAuthorizationOfNextAdmission = hm.heimildtiluttektar;
                    qa.monthOfNextAdmission = hm.naestauttekt;
                    
                    ret.authorizations [i] = qa;
                }
            }

            return ret;
        }

        /// <summary>
        /// Sends the sender, input.ssn and input.itemISO to FaHtmMagnHeimildir, but not
        /// input.assistive. A null input throws inside the inner try and is reported as success 0.
        /// </summary>
        public QAResponse GetQuantityAuthorization (string username, string password, string address, string sender, QAInput input)
        {
            QAResponse ret;
            EndpointAddress element = new EndpointAddress(address);
            HtmClient service = new HtmClient(myBinding, element);

            try
            {
                service.ChannelFactory.Credentials.UserName.UserName = username;
                service.ChannelFactory.Credentials.UserName.Password = password;

                ret = new QAResponse();

                try
                {
                    if (service.State != CommunicationState.Opened) service.Open();

                    ret.qaOut = ConvertToQAOutput(service.FaHtmMagnHeimildir(sender, input.ssn, input.itemISO));

                    ret.success = 1;
                }
                catch (Exception ex)
                {
                    ret.ErrorMessage = this.GetAllMessageInfo(ex);
                    ret.success = 0;
                }
            }
            finally
            {
                if (service.State == CommunicationState.Opened) service.Close();
            }

            return ret;
        }

        /// <summary>
        /// Same mapping pattern as ConvertToQAOutput, copying each HeimildBirgja's item, contract
        /// and both date ranges into a SupplierAuthorization at the same index. A null or empty
        /// heimildirbirgja leaves authorizations untouched.
        /// </summary>
        private SAOutput ConvertToSAOutput(HtmHeimildirBirgjaSvar svar)
        {
            SAOutput ret = new SAOutput();

            ret.serialNr = svar.radnumer;

            if (svar.heimildirbirgja != null && svar.heimildirbirgja.Length > 0)
            {
                if (ret.authorizations == null) ret.authorizations = new SupplierAuthorization [svar.heimildirbirgja.Length];

                for (int i=0; i < svar.heimildirbirgja.Length; i++)
                {
                    SupplierAuthorization sa = new SupplierAuthorization();
                    HeimildBirgja hb = svar.heimildirbirgja[i];

                    sa.authNumber = hb.nnr;
                    sa.itemISO = hb.gjaldalidur;
                    sa.itemName = hb.gjaldalidurheiti;
                    sa.itemDateFrom = hb.dagsgjaldalidsfra;
                    sa.itemDateTo = hb.dagsgjaldalidstil;
                    sa.contractNumber = hb.numersamnings;
                    sa.contractName = hb.heitisamnings;
                    sa.contractDateFrom = hb.dagssamningsfra;
                    sa.contractDateTo = hb.dagssamningstil;
                    
                    ret.authorizations[i] = sa;
                }
            }

            return ret;
        }

        /// <summary>
        /// Passes only the sender to FaHtmHeimildirBirgja, with the same open, call and close
        /// sequence and the same error handling as the other calls.
        /// </summary>
        public SAResponse GetSupplierAuthorization(string username, string password, string address, string sender)
        {
            SAResponse ret;
            EndpointAddress element = new EndpointAddress(address);
            HtmClient service = new HtmClient(myBinding, element);

            try
            {
                service.ChannelFactory.Credentials.UserName.UserName = username;
                service.ChannelFactory.Credentials.UserName.Password = password;

                ret = new SAResponse();

                try
                {
                    if (service.State != CommunicationState.Opened) service.Open();

                    ret.saOut = ConvertToSAOutput (service.FaHtmHeimildirBirgja(sender));

                    ret.success = 1;
                }
                catch (Exception ex)
                {
                    ret.ErrorMessage = this.GetAllMessageInfo(ex);
                    ret.success = 0;
                }
            }
            finally
            {
                if (service.State == CommunicationState.Opened) service.Close();
            }

            return ret;
        }
    }
}
