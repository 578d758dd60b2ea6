namespace bradenex.serv.elbelia.htm {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/ws.elbelia.is.htm.main.service.types")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(HtmSvar))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MagnHeimild[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(HtmMagnHeimildSvar))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(HeimildBirgja[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(HtmHeimildirBirgjaSvar))]
    public partial class HtmSvar : object {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int radnumerField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int radnumer {
            get {
                return this.radnumerField;
            }
            set {
                this.radnumerField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xsd", "4.0.30319.17929")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/ws.elbelia.is.htm.main.service.types")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(HtmSvar))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MagnHeimild[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(HtmMagnHeimildSvar))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(HeimildBirgja[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(HtmHeimildirBirgjaSvar))]
    public partial class MagnHeimild : object {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int nnrField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string heimildtiluttektarField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string gjaldalidurField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string gjaldalidurheitiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string gjaldalidurskyringField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string hamarksistykkiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int hlutfallsiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string naestauttektField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int nnr {
            get {
                return this.nnrField;
            }
            set {
                this.nnrField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string heimildtiluttektar {
            get {
                return this.heimildtiluttektarField;
            }
            set {
                this.heimildtiluttektarField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string gjaldalidur {
            get {
                return this.gjaldalidurField;
            }
            set {
                this.gjaldalidurField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string gjaldalidurheiti {
            get {
                return this.gjaldalidurheitiField;
            }
            set {
                this.gjaldalidurheitiField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string gjaldalidurskyring {
            get {
                return this.gjaldalidurskyringField;
            }
            set {
                this.gjaldalidurskyringField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string hamarksistykki {
            get {
                return this.hamarksistykkiField;
            }
            set {
                this.hamarksistykkiField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int hlutfallsI {
            get {
                return this.hlutfallsiField;
            }
            set {
                this.hlutfallsiField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string naestauttekt {
            get {
                return this.naestauttektField;
            }
            set {
                this.naestauttektField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xsd", "4.0.30319.17929")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/ws.elbelia.is.htm.main.service.types")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(HtmSvar))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MagnHeimild[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(HtmMagnHeimildSvar))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(HeimildBirgja[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(HtmHeimildirBirgjaSvar))]
    public partial class HtmMagnHeimildSvar : HtmSvar {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MagnHeimild[] heimildirField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public MagnHeimild[] heimildir {
            get {
                return this.heimildirField;
            }
            set {
                this.heimildirField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xsd", "4.0.30319.17929")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/ws.elbelia.is.htm.main.service.types")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(HtmSvar))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MagnHeimild[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(HtmMagnHeimildSvar))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(HeimildBirgja[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(HtmHeimildirBirgjaSvar))]
    public partial class HeimildBirgja : object {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xsd", "4.0.30319.17929")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/ws.elbelia.is.htm.main.service.types")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(HtmSvar))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MagnHeimild[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(HtmMagnHeimildSvar))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(HeimildBirgja[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(HtmHeimildirBirgjaSvar))]
    public partial class HtmHeimildirBirgjaSvar : HtmSvar {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private HeimildBirgja[] heimildirbirgjaField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public HeimildBirgja[] heimildirbirgja {
            get {
                return this.heimildirbirgjaField;
            }
            set {
                this.heimildirbirgjaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="https://ws.elbelia.is/htm", ConfigurationName="serv.elbelia.htm.IHtm")]
    internal interface IHtm {
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ws.elbelia.is/htm/IHtm/Profun", ReplyAction="https://ws.elbelia.is/htm/IHtm/ProfunResponse")]
        bradenex.serv.elbelia.htm.HtmSvar Profun(string sendandi);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ws.elbelia.is/htm/IHtm/FaHtmMagnHeimildir", ReplyAction="https://ws.elbelia.is/htm/IHtm/FaHtmMagnHeimildirResponse")]
        bradenex.serv.elbelia.htm.HtmMagnHeimildSvar FaHtmMagnHeimildir(string sendandi, string kennitala, string gjaldalidur);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ws.elbelia.is/htm/IHtm/FaHtmHeimildirBirgja", ReplyAction="https://ws.elbelia.is/htm/IHtm/FaHtmHeimildirBirgjaResponse")]
        bradenex.serv.elbelia.htm.HtmHeimildirBirgjaSvar FaHtmHeimildirBirgja(string sendandi);
    }
}
