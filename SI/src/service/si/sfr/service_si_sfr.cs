namespace SI.service.si.sfr.xml {
    using System.Xml.Serialization;
    using System;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    using System.ComponentModel;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.elbelia.is/sfr")]
    public partial class GreidslustadaType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<System.DateTime> dagsuppfaertField;
        
        private string heimilisfangField;
        
        private System.Nullable<decimal> hlutfallField;
        
        private string inniliggjandiField;
        
        private string kennitalaField;
        
        private string ogreittgtkField;
        
        private string postnumerField;
        
        private string radnumer_siField;
        
        private string sjukratryggdurField;
        
        private string skyringsjukratryggdurField;
        
        private string stadaField;
        
        private string sveitafelagField;
        
        private string[] tilvisunField;
        
        /// <remarks/>
        public System.Nullable<System.DateTime> dagsuppfaert {
            get {
                return this.dagsuppfaertField;
            }
            set {
                this.dagsuppfaertField = value;
                this.RaisePropertyChanged("dagsuppfaert");
            }
        }
        
        /// <remarks/>
        public string heimilisfang {
            get {
                return this.heimilisfangField;
            }
            set {
                this.heimilisfangField = value;
                this.RaisePropertyChanged("heimilisfang");
            }
        }
        
        /// <remarks/>
        public System.Nullable<decimal> hlutfall {
            get {
                return this.hlutfallField;
            }
            set {
                this.hlutfallField = value;
                this.RaisePropertyChanged("hlutfall");
            }
        }
        
        /// <remarks/>
        public string inniliggjandi {
            get {
                return this.inniliggjandiField;
            }
            set {
                this.inniliggjandiField = value;
                this.RaisePropertyChanged("inniliggjandi");
            }
        }
        
        /// <remarks/>
        public string kennitala {
            get {
                return this.kennitalaField;
            }
            set {
                this.kennitalaField = value;
                this.RaisePropertyChanged("kennitala");
            }
        }
        
        /// <remarks/>
        public string ogreittgtk {
            get {
                return this.ogreittgtkField;
            }
            set {
                this.ogreittgtkField = value;
                this.RaisePropertyChanged("ogreittgtk");
            }
        }
        
        /// <remarks/>
        public string postnumer {
            get {
                return this.postnumerField;
            }
            set {
                this.postnumerField = value;
                this.RaisePropertyChanged("postnumer");
            }
        }
        
        /// <remarks/>
        public string radnumer_si {
            get {
                return this.radnumer_siField;
            }
            set {
                this.radnumer_siField = value;
                this.RaisePropertyChanged("radnumer_si");
            }
        }
        
        /// <remarks/>
        public string sjukratryggdur {
            get {
                return this.sjukratryggdurField;
            }
            set {
                this.sjukratryggdurField = value;
                this.RaisePropertyChanged("sjukratryggdur");
            }
        }
        
        /// <remarks/>
        public string skyringsjukratryggdur {
            get {
                return this.skyringsjukratryggdurField;
            }
            set {
                this.skyringsjukratryggdurField = value;
                this.RaisePropertyChanged("skyringsjukratryggdur");
            }
        }
        
        /// <remarks/>
        public string stada {
            get {
                return this.stadaField;
            }
            set {
                this.stadaField = value;
                this.RaisePropertyChanged("stada");
            }
        }
        
        /// <remarks/>
        public string sveitafelag {
            get {
                return this.sveitafelagField;
            }
            set {
                this.sveitafelagField = value;
                this.RaisePropertyChanged("sveitafelag");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public string[] tilvisun {
            get {
                return this.tilvisunField;
            }
            set {
                this.tilvisunField = value;
                this.RaisePropertyChanged("tilvisun");
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.elbelia.is/sfr")]
    public partial class ProfunType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string radnumer_siField;
        
        /// <remarks/>
        public string radnumer_si {
            get {
                return this.radnumer_siField;
            }
            set {
                this.radnumer_siField = value;
                this.RaisePropertyChanged("radnumer_si");
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.elbelia.is/sfr")]
    public partial class StadaSjuklingsType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string afslattarkortField;
        
        private string heimilisfangField;
        
        private string inniliggjandiField;
        
        private string kennitalaField;
        
        private string postnumerField;
        
        private string radnumer_siField;
        
        private string sjukratryggdurField;
        
        private string skyringsjukratryggdurField;
        
        private string stadaField;
        
        private string sveitafelagField;
        
        /// <remarks/>
        public string afslattarkort {
            get {
                return this.afslattarkortField;
            }
            set {
                this.afslattarkortField = value;
                this.RaisePropertyChanged("afslattarkort");
            }
        }
        
        /// <remarks/>
        public string heimilisfang {
            get {
                return this.heimilisfangField;
            }
            set {
                this.heimilisfangField = value;
                this.RaisePropertyChanged("heimilisfang");
            }
        }
        
        /// <remarks/>
        public string inniliggjandi {
            get {
                return this.inniliggjandiField;
            }
            set {
                this.inniliggjandiField = value;
                this.RaisePropertyChanged("inniliggjandi");
            }
        }
        
        /// <remarks/>
        public string kennitala {
            get {
                return this.kennitalaField;
            }
            set {
                this.kennitalaField = value;
                this.RaisePropertyChanged("kennitala");
            }
        }
        
        /// <remarks/>
        public string postnumer {
            get {
                return this.postnumerField;
            }
            set {
                this.postnumerField = value;
                this.RaisePropertyChanged("postnumer");
            }
        }
        
        /// <remarks/>
        public string radnumer_si {
            get {
                return this.radnumer_siField;
            }
            set {
                this.radnumer_siField = value;
                this.RaisePropertyChanged("radnumer_si");
            }
        }
        
        /// <remarks/>
        public string sjukratryggdur {
            get {
                return this.sjukratryggdurField;
            }
            set {
                this.sjukratryggdurField = value;
                this.RaisePropertyChanged("sjukratryggdur");
            }
        }
        
        /// <remarks/>
        public string skyringsjukratryggdur {
            get {
                return this.skyringsjukratryggdurField;
            }
            set {
                this.skyringsjukratryggdurField = value;
                this.RaisePropertyChanged("skyringsjukratryggdur");
            }
        }
        
        /// <remarks/>
        public string stada {
            get {
                return this.stadaField;
            }
            set {
                this.stadaField = value;
                this.RaisePropertyChanged("stada");
            }
        }
        
        /// <remarks/>
        public string sveitafelag {
            get {
                return this.sveitafelagField;
            }
            set {
                this.sveitafelagField = value;
                this.RaisePropertyChanged("sveitafelag");
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.elbelia.is/sfr")]
    public partial class TryggingaSkraType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string radnumer_siField;
        
        private string skraField;
        
        private string skraarheitiField;
        
        /// <remarks/>
        public string radnumer_si {
            get {
                return this.radnumer_siField;
            }
            set {
                this.radnumer_siField = value;
                this.RaisePropertyChanged("radnumer_si");
            }
        }
        
        /// <remarks/>
        public string skra {
            get {
                return this.skraField;
            }
            set {
                this.skraField = value;
                this.RaisePropertyChanged("skra");
            }
        }
        
        /// <remarks/>
        public string skraarheiti {
            get {
                return this.skraarheitiField;
            }
            set {
                this.skraarheitiField = value;
                this.RaisePropertyChanged("skraarheiti");
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

}
namespace SI.service.si.sfr {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ws.elbelia.is/sfr", ConfigurationName="service.si.sfr.sfr")]
    internal interface IBenefits {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.elbelia.is/sfr/sfr/profun", ReplyAction="http://ws.elbelia.is/sfr/sfr/profunResponse")]
        SI.service.si.sfr.ProfunType profun(string sendandi);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.elbelia.is/sfr/sfr/stadasjuklings", ReplyAction="http://ws.elbelia.is/sfr/sfr/stadasjuklingsResponse")]
        SI.service.si.sfr.StadaSjuklingsType stadasjuklings(string sendandi, string kennitala, System.DateTime dagsetning);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.elbelia.is/sfr/sfr/tryggingaskra", ReplyAction="http://ws.elbelia.is/sfr/sfr/tryggingaskraResponse")]
        SI.service.si.sfr.TryggingaSkraType tryggingaskra(string sendandi);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.elbelia.is/sfr/sfr/greidslustada", ReplyAction="http://ws.elbelia.is/sfr/sfr/greidslustadaResponse")]
        SI.service.si.sfr.GreidslustadaType greidslustada(string sendandi, string kennitala, System.DateTime dagsetning);
    }
}
