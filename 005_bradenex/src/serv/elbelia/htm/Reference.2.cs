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
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int nnrField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime dagssamningsfraField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime dagssamningstilField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int numersamningsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string heitisamningsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime dagsgjaldalidsfraField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime dagsgjaldalidstilField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string gjaldalidurField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string gjaldalidurheitiField;
        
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
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime dagssamningsfra {
            get {
                return this.dagssamningsfraField;
            }
            set {
                this.dagssamningsfraField = value;
            }
        }
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime dagssamningstil {
            get {
                return this.dagssamningstilField;
            }
            set {
                this.dagssamningstilField = value;
            }
        }
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int numersamnings {
            get {
                return this.numersamningsField;
            }
            set {
                this.numersamningsField = value;
            }
        }
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string heitisamnings {
            get {
                return this.heitisamningsField;
            }
            set {
                this.heitisamningsField = value;
            }
        }
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime dagsgjaldalidsfra {
            get {
                return this.dagsgjaldalidsfraField;
            }
            set {
                this.dagsgjaldalidsfraField = value;
            }
        }
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime dagsgjaldalidstil {
            get {
                return this.dagsgjaldalidstilField;
            }
            set {
                this.dagsgjaldalidstilField = value;
            }
        }
        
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
