/*
 * Defines a WCF client for the lks service and the data contracts its replies are read into.
 * lksClient forwards each of its five operations unchanged to the channel that ClientBase builds
 * from the binding and endpoint given to its constructor. DataContractSerializer reads replies
 * into the internal types below, matching them by the lks namespace and by property names. Every
 * type here is internal, so only code in this assembly can call the service directly.
 */
namespace ws_si_lks.serv.elbelia.lks {
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these one-line forwarding members instead
    /// of into them.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal class lksClient : System.ServiceModel.ClientBase<ILks>, ILks {

        /// <summary>
        /// Binding and address are taken explicitly, so the caller supplies transport, security and
        /// endpoint settings; this constructor reads no endpoint configuration.
        /// </summary>
        public lksClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        public ProfunType profun(string sendandi) {
            // ClientBase creates base.Channel on first use. Communication errors and service
            // faults reach the caller as exceptions, not in the returned object.
            return base.Channel.profun(sendandi);
        }

        public GreidsluThatttakaType greidsluthatttaka(string sendandi, string starfsmadur, string kennitala, int erlend_sjukratrygging, DateTime dagsetning, string tegund, int skammtakort, int afgreidslunumer, int lyfsedilsnumer, int lyfjafraedingur, lyfRec[] lyf) {
            // Arguments pass positionally in contract order, so swapping two parameters of the
            // same type here would compile yet send values to the wrong operation parameters.
            return base.Channel.greidsluthatttaka(sendandi, starfsmadur, kennitala, erlend_sjukratrygging, dagsetning, tegund, skammtakort, afgreidslunumer, lyfsedilsnumer, lyfjafraedingur, lyf);
        }

        public VirkarBeidnirType favirkarbeidnir(string sendandi, string starfsmadur, beidnirRec[] beidnir) {
            return base.Channel.favirkarbeidnir(sendandi, starfsmadur, beidnir);
        }

        public StadaEinstType stadaeinstaklings(string sendandi, string starfsmadur, string kennitala, DateTime dagsetning) {
            return base.Channel.stadaeinstaklings(sendandi, starfsmadur, kennitala, dagsetning);
        }

        public VistaSkjalType vistaskjal(string sendandi, int tegundskjals, string skjal) {
            return base.Channel.vistaskjal(sendandi, tegundskjals, skjal);
        }
    }

    /// <summary>
    /// The namespace must match the service's contract namespace exactly, or incoming elements go
    /// unrecognized and members keep their default values.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/lks")]
    internal class ProfunType {
        /// <summary>
        /// A DataMember with no Name uses the property name as the element name, so renaming any
        /// property here changes what is read from the wire.
        /// </summary>
        [DataMember] public int radnumer_si { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/lks")]
    internal class GreidsluThatttakaType {
        /// <summary>
        /// With no Order set, DataContractSerializer handles members in alphabetical order of name,
        /// not in the order they are declared here.
        /// </summary>
        [DataMember] public int radnumer_si { get; set; }
        [DataMember] public DateTime gildir_til { get; set; }
        [DataMember] public string nafn { get; set; }
        [DataMember] public int sjukratryggdur { get; set; }
        [DataMember] public string skyring_sjukratryggdur { get; set; }
        [DataMember] public string stada { get; set; }
        [DataMember] public DateTime upphaf_timabils { get; set; }
        [DataMember] public int greitt_a_timabili { get; set; }
        [DataMember] public int threp { get; set; }
        [DataMember] public decimal hlutfall { get; set; }
        [DataMember] public int heildarupphaed { get; set; }
        [DataMember] public int heild_greidsluthatttaka { get; set; }
        [DataMember] public int heild_umframverd { get; set; }
        [DataMember] public int heild_si { get; set; }
        [DataMember] public int heild_vidskiptavinur { get; set; }
        [DataMember] public int heild_vidskiptavinur_reiknad { get; set; }
        /// <summary>
        /// This array reuses lyfRec, the same type sent as input to greidsluthatttaka, so any
        /// change to lyfRec affects both the request and the reply.
        /// </summary>
        [DataMember] public lyfRec[] lyf { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/lks")]
    internal class lyfRec {
        [DataMember] public int linunumer { get; set; }
        [DataMember] public int lyfsedilsradnumer { get; set; }
        [DataMember] public DateTime dags_lyfsedils { get; set; }
        [DataMember] public int laeknanumer { get; set; }
        [DataMember] public int abending { get; set; }
        [DataMember] public string norrvnr { get; set; }
        [DataMember] public int magn { get; set; }
        [DataMember] public int upphaed { get; set; }
        [DataMember] public string greidslumerking_lsv { get; set; }
        [DataMember] public string greidslumerking { get; set; }
        [DataMember] public int vidmidunarverd { get; set; }
        [DataMember] public int greidsluthatttaka { get; set; }
        [DataMember] public int umframverd { get; set; }
        [DataMember] public int si_upphaed { get; set; }
        [DataMember] public int vidskiptavinur { get; set; }
        [DataMember] public int vidskiptavinur_reiknad { get; set; }
        /// <summary>
        /// These three members are nullable, so a nil value from the service reads as null; the
        /// other value-type members have no null state.
        /// </summary>
        [DataMember] public DateTime? lyfjaskirteini_fra { get; set; }
        [DataMember] public DateTime? lyfjaskirteini_til { get; set; }
        [DataMember] public int? lyfjaskirteini_aheiti { get; set; }
        [DataMember] public string upplysingar { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/lks")]
    internal class VirkarBeidnirType {
        [DataMember] public int radnumer_si { get; set; }
        /// <summary>
        /// beidnirRec is also the element type of the beidnir argument to favirkarbeidnir, so input
        /// and output share one shape.
        /// </summary>
        [DataMember] public beidnirRec[] beidnir { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/lks")]
    internal class beidnirRec {
        [DataMember] public int linunumer { get; set; }
        [DataMember] public int lyfsedilsradnumer { get; set; }
        [DataMember] public int virk { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/lks")]
    internal class StadaEinstType {
        [DataMember] public int radnumer_si { get; set; }
        [DataMember] public int inniliggjandi { get; set; }
        [DataMember] public int sjukratryggdur { get; set; }
        [DataMember] public string skyringsjukratryggdur { get; set; }
        [DataMember] public int afslattarkort { get; set; }
        [DataMember] public string stada { get; set; }
        [DataMember] public string heimilisfang { get; set; }
        [DataMember] public string postnumer { get; set; }
        [DataMember] public string sveitafelag { get; set; }
    }

    /// <summary>
    /// Declares no data members, so whatever vistaskjal returns is read into an object that carries
    /// no values.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/lks")]
    internal class VistaSkjalType {
    }
}
