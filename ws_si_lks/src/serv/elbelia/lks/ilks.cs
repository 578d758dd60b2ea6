#pragma warning disable 1591

namespace ws_si_lks.serv.elbelia.lks {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ws.elbelia.is/lks", ConfigurationName="serv.elbelia.lks.ILks")]
    internal interface ILks {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.elbelia.is/lks/ILks/profun", ReplyAction="http://ws.elbelia.is/lks/ILks/profunResponse")]
        ws_si_lks.serv.elbelia.lks.ProfunType profun(string sendandi);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.elbelia.is/lks/ILks/greidsluthatttaka", ReplyAction="http://ws.elbelia.is/lks/ILks/greidsluthatttakaResponse")]
        ws_si_lks.serv.elbelia.lks.GreidsluThatttakaType greidsluthatttaka(string sendandi, string starfsmadur, string kennitala, int erlend_sjukratrygging, System.DateTime dagsetning, string tegund, int skammtakort, int afgreidslunumer, int lyfsedilsnumer, int lyfjafraedingur, ws_si_lks.serv.elbelia.lks.lyfRec[] lyf);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.elbelia.is/lks/ILks/favirkarbeidnir", ReplyAction="http://ws.elbelia.is/lks/ILks/favirkarbeidnirResponse")]
        ws_si_lks.serv.elbelia.lks.VirkarBeidnirType favirkarbeidnir(string sendandi, string starfsmadur, ws_si_lks.serv.elbelia.lks.beidnirRec[] beidnir);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.elbelia.is/lks/ILks/stadaeinstaklings", ReplyAction="http://ws.elbelia.is/lks/ILks/stadaeinstaklingsResponse")]
        ws_si_lks.serv.elbelia.lks.StadaEinstType stadaeinstaklings(string sendandi, string starfsmadur, string kennitala, System.DateTime dagsetning);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.elbelia.is/lks/ILks/vistaskjal", ReplyAction="http://ws.elbelia.is/lks/ILks/vistaskjalResponse")]
        ws_si_lks.serv.elbelia.lks.VistaSkjalType vistaskjal(string sendandi, int tegundskjals, string skjal);
    }
}

#pragma warning restore 1591
