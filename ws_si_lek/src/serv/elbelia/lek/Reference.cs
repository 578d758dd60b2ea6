/*
 * WCF client and data contracts for the lek service. lekClient forwards each operation to the
 * channel that ClientBase builds from the binding and address given to its constructor, and the
 * DataContract classes carry the call's arguments and reply. Every contract class uses the same
 * data contract namespace.
 */
namespace ws_si_lek.serv.elbelia.lek {
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Makes the debugger step over these one-line forwarding calls.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal class lekClient : System.ServiceModel.ClientBase<lek>, lek {

        /// <summary>
        /// Binding and endpoint come from the caller; nothing else is configured in the client.
        /// </summary>
        public lekClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        public ProfunType profun(string sendandi) {
            return base.Channel.profun(sendandi);
        }

        public GreidsluThatttakaType greidsluthatttaka(string sendandi, string starfsmadur, string kennitala, DateTime dagsetning, string tegund, string lyfsedilsnumer, lyfRec[] lyf) {
            return base.Channel.greidsluthatttaka(sendandi, starfsmadur, kennitala, dagsetning, tegund, lyfsedilsnumer, lyf);
        }
    }

    /// <summary>
    /// The namespace must match the one in the service's messages; where it does not, the data
    /// contract serializer leaves members at their defaults.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/lek")]
    internal class ProfunType {
        [DataMember] public int radnumer_si { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/lek")]
    internal class GreidsluThatttakaType {
        [DataMember] public int tokst { get; set; }
        [DataMember] public string villulysing { get; set; }
        [DataMember] public int radnumer_si { get; set; }
        [DataMember] public int sjukratryggdur { get; set; }
        [DataMember] public string skyring_sjukratryggdur { get; set; }
        [DataMember] public int lyfjaskirteini { get; set; }
        [DataMember] public string stada { get; set; }
        [DataMember] public greidsluthatttakaRec[] greidsluthatttaka { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/lek")]
    internal class greidsluthatttakaRec {
        /// <summary>
        /// Nullable members come back as null when the reply leaves them out, so a missing
        /// certificate value is told apart from a real one.
        /// </summary>
        [DataMember] public int? linunumer { get; set; }
        [DataMember] public DateTime? lyfjaskirteini_fra { get; set; }
        [DataMember] public DateTime? lyfjaskirteini_til { get; set; }
        [DataMember] public int? lyfjaskirteini_aheiti { get; set; }
        [DataMember] public string greidslumerking { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/lek")]
    internal class lyfRec {
        [DataMember] public int linunumer { get; set; }
        [DataMember] public string norrvnr { get; set; }
        [DataMember] public int laeknanumer { get; set; }
        [DataMember] public DateTime dags_lyfsedils { get; set; }
        [DataMember] public int magn { get; set; }
    }
}
