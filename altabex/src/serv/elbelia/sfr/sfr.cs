/*
 * Declares an internal WCF service contract. Each operation is sent as a SOAP request carrying the
 * Action shown, and an endpoint in configuration finds the contract by its ConfigurationName
 * string.
 */
namespace altabex.serv.elbelia.sfr
{
    [System.ServiceModel.ServiceContractAttribute(Namespace = "http://ws.elbelia.is/sfr", ConfigurationName = "serv.elbelia.sfr.sfr")]
    internal interface sfr
    {
        [System.ServiceModel.OperationContractAttribute(Action = "http://ws.elbelia.is/sfr/sfr/profun", ReplyAction = "http://ws.elbelia.is/sfr/sfr/profunResponse")]
        ProfunType profun(string sendandi);

        /// <summary>
        /// This is the only operation that takes more than sendandi: a kennitala string and a
        /// DateTime go with it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action = "http://ws.elbelia.is/sfr/sfr/stadasjuklings", ReplyAction = "http://ws.elbelia.is/sfr/sfr/stadasjuklingsResponse")]
        StadaSjuklingsType stadasjuklings(string sendandi, string kennitala, System.DateTime dagsetning);

        [System.ServiceModel.OperationContractAttribute(Action = "http://ws.elbelia.is/sfr/sfr/tryggingaskra", ReplyAction = "http://ws.elbelia.is/sfr/sfr/tryggingaskraResponse")]
        TryggingaSkraType tryggingaskra(string sendandi);
    }
}
