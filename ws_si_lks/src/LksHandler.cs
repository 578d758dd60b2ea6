/*
 * Translates between the COM-facing input and output classes and the lks WCF contract types, with
 * one public method per service operation. Each method builds a client with Open, converts its
 * input, opens the channel, calls the operation and maps the reply into a response with success
 * set to 1. An exception inside the try turns into success 0 and an ErrorMessage from the
 * inherited GetAllMessageInfo, so such a failure is reported in the returned object rather than
 * thrown. The finally block then closes the client through Close.
 */
using System;
using System.ServiceModel;
using altabex;
using webServiceBase;
using ws_si_lks.serv.elbelia.lks;

namespace ws_si_lks
{
    internal class LksHandler : Handler
    {
        /// <summary>
        /// Builds the client from the inherited myBinding without opening it; the user name and
        /// password go on the ChannelFactory here because WCF makes its credentials read-only once
        /// the factory is opened.
        /// </summary>
        private lksClient Open(string username, string password, string address)
        {
            lksClient service = new lksClient(myBinding, new EndpointAddress(address));
            service.ChannelFactory.Credentials.UserName.UserName = username;
            service.ChannelFactory.Credentials.UserName.Password = password;
            return service;
        }

        /// <summary>
        /// Only an opened channel is closed: Close on a faulted channel throws, which from the
        /// finally blocks would replace the error already recorded.
        /// </summary>
        private static void Close(lksClient service)
        {
            if (service.State == CommunicationState.Opened) service.Close();
        }

        public TestResponse GetTestResponse(string username, string password, string address, string sender)
        {
            TestResponse response = new TestResponse();
            lksClient service = Open(username, password, address);
            try
            {
                // The channel is opened inside the try, so an unreachable address or refused login
                // ends as success 0 with the reason in ErrorMessage.
                service.Open();
                // profun's radnumer_si is the only value kept from the test call.
                response.test = new Test { serialNr = service.profun(sender).radnumer_si };
                response.success = 1;
            }
            catch (Exception e)
            {
                response.ErrorMessage = GetAllMessageInfo(e);
                response.success = 0;
            }
            finally
            {
                Close(service);
            }
            return response;
        }

        /// <summary>
        /// Copies one input line field by field into the contract record; tip goes to abending and
        /// amount to upphaed.
        /// </summary>
        private static lyfRec ConvertToLyfRec(MedicineInput mi)
        {
            return new lyfRec
            {
                linunumer = mi.lineNr,
                lyfsedilsradnumer = mi.prescriptionSerialNr,
                dags_lyfsedils = mi.prescriptionDate,
                laeknanumer = mi.doctorNr,
                abending = mi.tip,
                norrvnr = mi.nordicCoding,
                magn = mi.quantity,
                upphaed = mi.amount
            };
        }

        /// <summary>
        /// Nullable certificate values are copied only when present, so a line without them keeps
        /// DateTime.MinValue and 0 in the output.
        /// </summary>
        private static MedicineOutput ConvertToMedicineOutput(lyfRec rec)
        {
            MedicineOutput mo = new MedicineOutput
            {
                lineNr = rec.linunumer,
                nordicCoding = rec.norrvnr,
                paymentTagLSV = rec.greidslumerking_lsv,
                paymentTag = rec.greidslumerking,
                referencePrice = rec.vidmidunarverd,
                participationAmount = rec.greidsluthatttaka,
                excessAmount = rec.umframverd,
                SIAmount = rec.si_upphaed,
                CustomerAmount = rec.vidskiptavinur,
                CustomerCalculatedAmount = rec.vidskiptavinur_reiknad,
                info = rec.upplysingar
            };
            if (rec.lyfjaskirteini_fra.HasValue) mo.certificateDateFrom = rec.lyfjaskirteini_fra.Value;
            if (rec.lyfjaskirteini_til.HasValue) mo.certificateDateTo = rec.lyfjaskirteini_til.Value;
            if (rec.lyfjaskirteini_aheiti.HasValue) mo.certificateAccepted = rec.lyfjaskirteini_aheiti.Value;
            return mo;
        }

        /// <summary>
        /// A null lyf list stays null in medicinesOut rather than becoming an empty array;
        /// otherwise each record is mapped in order.
        /// </summary>
        private static PaymentOutput ConvertToPaymentOutput(GreidsluThatttakaType gt)
        {
            return new PaymentOutput
            {
                serialSI = gt.radnumer_si,
                validToEndOf = gt.gildir_til,
                name = gt.nafn,
                insured = gt.sjukratryggdur,
                notInsuredInfo = gt.skyring_sjukratryggdur,
                status = gt.stada,
                startOfPeriod = gt.upphaf_timabils,
                periodPayed = gt.greitt_a_timabili,
                level = gt.threp,
                percent = gt.hlutfall,
                totalAmount = gt.heildarupphaed,
                totalParticipationAmount = gt.heild_greidsluthatttaka,
                totalExcessAmount = gt.heild_umframverd,
                totalSIAmount = gt.heild_si,
                totalCustomerAmount = gt.heild_vidskiptavinur,
                totalCustomerCalculatedAmount = gt.heild_vidskiptavinur_reiknad,
                medicinesOut = gt.lyf == null ? null : Array.ConvertAll(gt.lyf, ConvertToMedicineOutput)
            };
        }

        public PaymentParticipation GetPaymentParticipation(string username, string password, string address, string sender, PaymentInput pi)
        {
            PaymentParticipation response = new PaymentParticipation();
            lksClient service = Open(username, password, address);
            try
            {
                // Converted inside the try: a null PaymentInput, or a medicinesIn slot that
                // AddMedicine never filled, throws here and is reported as success 0 before any
                // channel is opened.
                lyfRec[] lyf = pi.medicinesIn == null ? null : Array.ConvertAll(pi.medicinesIn, ConvertToLyfRec);
                service.Open();
                // Arguments follow the operation's positional order, with foreignInsurance between
                // ssn and date and the converted lines last.
                response.po = ConvertToPaymentOutput(service.greidsluthatttaka(sender, pi.employee, pi.ssn, pi.foreignInsurance, pi.date, pi.siType,
                    pi.dosingCard, pi.processingNr, pi.prescriptionNr, pi.pharmacist, lyf));
                response.success = 1;
            }
            catch (Exception e)
            {
                response.ErrorMessage = GetAllMessageInfo(e);
                response.success = 0;
            }
            finally
            {
                Close(service);
            }
            return response;
        }

        public CustomerStatus GetCustomerStatus(string username, string password, string address, string sender, CustomerInput ci)
        {
            CustomerStatus response = new CustomerStatus();
            lksClient service = Open(username, password, address);
            try
            {
                service.Open();
                // Only employee, ssn and date are read from the CustomerInput.
                StadaEinstType stada = service.stadaeinstaklings(sender, ci.employee, ci.ssn, ci.date);
                response.co = new CustomerOutput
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
                response.success = 1;
            }
            catch (Exception e)
            {
                response.ErrorMessage = GetAllMessageInfo(e);
                response.success = 0;
            }
            finally
            {
                Close(service);
            }
            return response;
        }

        public ActiveRequests GetActiveRequests(string username, string password, string address, string sender, RequestsInput ri)
        {
            ActiveRequests response = new ActiveRequests();
            lksClient service = Open(username, password, address);
            try
            {
                // Request lines are converted before the channel opens; a null Requests list is
                // sent as null.
                beidnirRec[] beidnir = ri.Requests == null ? null : Array.ConvertAll(ri.Requests,
                    r => new beidnirRec { linunumer = r.lineNr, lyfsedilsradnumer = r.prescriptionSerialNr, virk = r.Active });
                service.Open();
                VirkarBeidnirType virkar = service.favirkarbeidnir(sender, ri.employee, beidnir);
                response.ro = new RequestsOutput
                {
                    serialNr = virkar.radnumer_si,
                    Requests = virkar.beidnir == null ? null : Array.ConvertAll(virkar.beidnir,
                        b => new Request { lineNr = b.linunumer, prescriptionSerialNr = b.lyfsedilsradnumer, Active = b.virk })
                };
                response.success = 1;
            }
            catch (Exception e)
            {
                response.ErrorMessage = GetAllMessageInfo(e);
                response.success = 0;
            }
            finally
            {
                Close(service);
            }
            return response;
        }
    }
}
