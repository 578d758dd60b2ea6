namespace SI.service.si.gtk.xml {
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.elbelia.is/gtk")]
    public partial class GreidslustadaType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string nafnField;
        
        private string afslattarkortField;
        
        private string nafn_fjolskylduField;

        private string kennitala_fjolskylduField;
        
        private decimal greidslumarkField;
        
        private bool greidslumarkFieldSpecified;
        
        private System.Nullable<System.DateTime> dagsuppfaertField;
        
        private string heimilisfangField;
        
        private System.Nullable<decimal> hlutfallField;
        
        private string inniliggjandiField;
        
        private string postnumerField;
        
        private string radnumer_siField;
        
        private string sjukratryggdurField;
        
        private string skyringsjukratryggdurField;
        
        private string stadaField;
        
        private string sveitarfelagField;
        
        /// <remarks/>
        public string nafn {
            get {
                return this.nafnField;
            }
            set {
                this.nafnField = value;
                this.RaisePropertyChanged("nafn");
            }
        }
        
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
        public string nafn_fjolskyldu {
            get {
                return this.nafn_fjolskylduField;
            }
            set {
                this.nafn_fjolskylduField = value;
                this.RaisePropertyChanged("nafn_fjolskyldu");
            }
        }

        /// <remarks/>
        public string kennitala_fjolskyldu {
            get {
                return this.kennitala_fjolskylduField;
            }
            set {
                this.kennitala_fjolskylduField = value;
                this.RaisePropertyChanged("kennitala_fjolskyldu");
            }
        }

        /// <remarks/>
        public decimal greidslumark {
            get {
                return this.greidslumarkField;
            }
            set {
                this.greidslumarkField = value;
                this.RaisePropertyChanged("greidslumark");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool greidslumarkSpecified {
            get {
                return this.greidslumarkFieldSpecified;
            }
            set {
                this.greidslumarkFieldSpecified = value;
                this.RaisePropertyChanged("greidslumarkSpecified");
            }
        }
        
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
        public string sveitarfelag {
            get {
                return this.sveitarfelagField;
            }
            set {
                this.sveitarfelagField = value;
                this.RaisePropertyChanged("sveitarfelag");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.elbelia.is/gtk")]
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

}
namespace SI.service.si.gtk {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ws.elbelia.is/gtk", ConfigurationName="service.si.gtk.gtk")]
    internal interface IPayments {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.elbelia.is/gtk/gtk/profun", ReplyAction="http://ws.elbelia.is/gtk/gtk/profunResponse")]
        SI.service.si.gtk.ProfunType profun(string sendandi);

        [System.ServiceModel.OperationContractAttribute(Action = "http://ws.elbelia.is/gtk/gtk/greidslustada", ReplyAction = "http://ws.elbelia.is/gtk/gtk/greidslustadaResponse")]
        SI.service.si.gtk.GreidslustadaType greidslustada(string sendandi, string kennitala, System.DateTime dagsetning);
    }
}
