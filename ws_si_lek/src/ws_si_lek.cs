using System;
using System.ServiceModel;
using System.Runtime.InteropServices;
using System.CodeDom.Compiler;


using webServiceBase;

namespace ws_si_lek
{
    [ComVisible(true)]
    [Guid("FCA8AC2F-AC45-4344-9376-7E4A689CEB88")]
    public interface ILekServiceInterface
    {
        [DispId(1)]
        TestResponse GetTestResponse(string username, string password, string address, string sender);
        [DispId(2)]
        PaymentParticipation GetPaymentParticipation(string username, string password, string address, string sender, PaymentInput pi);
        


    }

    internal class LekHandler : Handler
    {

        private Test ConvertToTest(serv.elbelia.lek.ProfunType profun)
        {
            Test test = new Test(); 

            test.serialNr = profun.radnumer_si;
            

            return test;
        }

        public TestResponse GetTestResponse(string username, string password, string address, string sender)
        {
            TestResponse response;

            EndpointAddress ea = new EndpointAddress(address);

            serv.elbelia.lek.lekClient service = new serv.elbelia.lek.lekClient(myBinding, ea);

            try
            {
                service.ChannelFactory.Credentials.UserName.UserName = username;
                service.ChannelFactory.Credentials.UserName.Password = password;
                response = new TestResponse();
                try
                {
                    if (service.State != CommunicationState.Opened)
                    {
                        service.Open();
                    }
                    response.test = ConvertToTest(service.profun(sender));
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
                if (service.State == CommunicationState.Opened)
                {
                    service.Close();
                }
            }

            return response;

        }


        private PaymentOutput ConvertToPaymentOutput(serv.elbelia.lek.GreidsluThatttakaType svar)
        {
            PaymentOutput po = new PaymentOutput();

            po.success = svar.tokst;
            po.errorDesc = svar.villulysing;
            po.serialNr = svar.radnumer_si;
            po.insured = svar.sjukratryggdur;
            po.insuredDesc = svar.skyring_sjukratryggdur;
            po.certificate = svar.lyfjaskirteini;
            po.status = svar.stada;
            if (svar.greidsluthatttaka != null && svar.greidsluthatttaka.Length > 0)
            {
                if (po.medicinesOut == null)
                    po.medicinesOut = new MedicineOutput[svar.greidsluthatttaka.Length];
                for (int i = 0; i < svar.greidsluthatttaka.Length; i++)
                {
                    MedicineOutput mo = new MedicineOutput();
                    serv.elbelia.lek.greidsluthatttakaRec rec = svar.greidsluthatttaka[i];
                    if (rec.linunumer.HasValue)
                        mo.lineNr = rec.linunumer.Value;
                    if (rec.lyfjaskirteini_fra.HasValue)
                        mo.certificateDateFrom = rec.lyfjaskirteini_fra.Value;
                    if (rec.lyfjaskirteini_til.HasValue)
                        mo.certificateDateTo = rec.lyfjaskirteini_til.Value;
                    if (rec.lyfjaskirteini_aheiti.HasValue)
                        mo.certificateAccepted = rec.lyfjaskirteini_aheiti.Value;
                    mo.paymentTag = rec.greidslumerking;
                    po.medicinesOut[i] = mo;
                }
            }
            return po;
        }

        public PaymentParticipation GetPaymentParticipation(string username, string password, string address, string sender, PaymentInput pi)
        {
            PaymentParticipation response;

            EndpointAddress ea = new EndpointAddress(address);

            serv.elbelia.lek.lekClient service = new serv.elbelia.lek.lekClient(myBinding, ea);

            try
            {
                service.ChannelFactory.Credentials.UserName.UserName = username;
                service.ChannelFactory.Credentials.UserName.Password = password;

                serv.elbelia.lek.lyfRec[] lyf = null;
                if (pi.medicinesIn != null && pi.medicinesIn.Length > 0)
                {
                    lyf = new serv.elbelia.lek.lyfRec[pi.medicinesIn.Length];
                    for (int i = 0; i < pi.medicinesIn.Length; i++)
                    {
                        MedicineInput mi = pi.medicinesIn[i];
                        serv.elbelia.lek.lyfRec r = new serv.elbelia.lek.lyfRec();
                        r.linunumer = mi.lineNr;
                        r.norrvnr = mi.nordicCoding;
                        r.laeknanumer = mi.doctorNr;
                        r.dags_lyfsedils = mi.prescriptionDate;
                        r.magn = mi.quantity;
                        lyf[i] = r;

                    }
                }
                response = new PaymentParticipation();
                try
                {
                    if (service.State != CommunicationState.Opened)
                    {
                        service.Open();
                    }
                    response.po=ConvertToPaymentOutput(service.greidsluthatttaka(sender, pi.employee, pi.ssn, pi.date, pi.siType, pi.prescriptionNr, lyf));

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
                if (service.State == CommunicationState.Opened)
                {
                    service.Close();
                }
            }

            return response;

        }


    }



    [ComVisible(true)]
    [Guid("A89108EF-0E6C-42F4-90DF-631E7C98107E")]
    public interface ITest
    {

        int serialNr { get; set; }

    }

    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("ws_si_lek.Test")]
    [Guid("EE529D0B-C29F-4A1E-AFBB-8C2C8F24EF28")]
    [ComVisible(true)]
    public class Test : ITest
    {
        public int serialNr { get; set; }

    }

    [ComVisible(true)]
    [Guid("9A7C0076-490A-44B0-B2A5-5F0558A692DE")]
    public interface ITestResponse
    {

        int success { get; set;  }
        Test test { get; set; }

        string ErrorMessage { get; set; }

    }

    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("ws_si_lek.TestResponse")]
    [Guid("D7B8DBE5-5D00-4A99-8166-F679910E58B9")]
    [ComVisible(true)]
    public  class TestResponse:ITestResponse
    {
        public int success { get; set; }
        public Test test{ get; set; }
        public string ErrorMessage { get; set; }


    }


    [ComVisible(true)]
    [Guid("EAF099B2-2E2E-4A7C-B28B-632E5B8130E2")]
    public interface IMedicineInput
    {
        int lineNr { get; set; }
        string nordicCoding { get; set; }
        int doctorNr { get; set; }
        DateTime prescriptionDate { get; set; }
        int quantity { get; set; }
    }


    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("ws_si_lek.MedicineInput")]
    [Guid("6A7B6612-F1AC-46C2-A92E-4B2A2E1396CA")]
    [ComVisible(true)]
    public class MedicineInput : IMedicineInput
    {
        public int lineNr { get; set; }
        public string nordicCoding { get; set; }
        public int doctorNr { get; set; }
        public DateTime prescriptionDate { get; set; }
        public int quantity { get; set; }
    }

    [ComVisible(true)]
    [Guid("5405FBF7-8359-4551-BE7F-CA9E8512B60B")]
    public interface IMedicineOutput
    {
        int lineNr { get; set; }
        string paymentTag { get; set; }
        DateTime certificateDateFrom { get; set; }
        DateTime certificateDateTo { get; set; }
        int certificateAccepted { get; set; }

    }

    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("ws_si_lek.MedicineOutput")]
    [Guid("192E0E3C-0D41-4E09-831C-2DD2BE7298C6")]
    [ComVisible(true)]
    public class MedicineOutput : IMedicineOutput
    {
        public int lineNr { get; set;  }
        public string paymentTag { get; set; }
        public DateTime certificateDateFrom { get; set; }
        public DateTime certificateDateTo { get; set; }
        public int certificateAccepted { get; set; }
    }

    [ComVisible(true)]
    [Guid("8824AAA3-BE2F-4D68-A429-3846006E2B70")]
    public interface IPaymentInput
    {
        string employee { get; set; }
        string ssn { get; set; }
        DateTime date { get; set; }
        string siType { get; set; }
        string prescriptionNr { get; set; }
        MedicineInput[] medicinesIn { get; set; }
    }


    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("ws_si_lek.PaymentInput")]
    [Guid("5E6D50AE-23D3-4921-BC26-C36DD8ABA010")]
    [ComVisible(true)]
    public class PaymentInput:IPaymentInput
    {
        public string employee { get; set; }
        public string ssn { get; set; }
        public DateTime date { get; set; }
        public string siType { get; set; }
        public string prescriptionNr { get; set; }
        public MedicineInput[] medicinesIn { get; set; }
    }

    [ComVisible(true)]
    [Guid("C1C545BF-65A2-43EE-81E7-21CF6227B716")]
    public interface IPaymentOutput
    {
        int success { get; set; }
        string errorDesc { get; set; }
        int serialNr { get; set; }
        int insured { get; set; }
        string insuredDesc { get; set; }
        int certificate { get; set; }
        string status { get; set; }
        MedicineOutput[] medicinesOut { get; set; }
    }

    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("ws_si_lek.PaymentOutput")]
    [Guid("1CD6AF43-97BF-4372-AC79-69F57ECC2EB1")]
    [ComVisible(true)]
    public class PaymentOutput:IPaymentOutput
    {
        public int success { get; set; }
        public string errorDesc { get; set; }
        public int serialNr { get; set; }
        public int insured { get; set; }
        public string insuredDesc { get; set; }
        public int certificate { get; set; }
        public string status { get; set; }
        public MedicineOutput[] medicinesOut { get; set; }
    }

    [ComVisible(true)]
    [Guid("1628FC46-03D9-4FE9-A574-5598A0FDE75C")]
    public interface IPaymentParticipation
    {
        int success{ get; set; }
        PaymentOutput po { get; set; }
        string ErrorMessage { get; set; }

    }

    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("ws_si_lek.PaymentParticipation")]
    [Guid("83E28777-3490-4ADC-BBD1-A346C4F820EA")]
    [ComVisible(true)]
    public class PaymentParticipation : IPaymentParticipation
    {
        public int success { get; set;  }
        public PaymentOutput po { get; set; }
        public string ErrorMessage { get; set; }

    }
}

namespace ws_si_lek.serv.elbelia.lek {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://pws.elbelia.is/lek", ConfigurationName="serv.elbelia.lek.lek")]
    internal interface lek {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pws.elbelia.is/lek/lek/profun", ReplyAction="http://pws.elbelia.is/lek/lek/profunResponse")]
        ProfunType profun(string sendandi);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://pws.elbelia.is/lek/lek/greidsluthatttaka", ReplyAction="http://pws.elbelia.is/lek/lek/greidsluthatttakaResponse")]
        GreidsluThatttakaType greidsluthatttaka(string sendandi, string starfsmadur, string kennitala, System.DateTime dagsetning, string tegund, string lyfsedilsnumer, lyfRec[] lyf);
        
    }
    
}
