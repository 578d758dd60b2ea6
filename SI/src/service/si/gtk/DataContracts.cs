namespace SI.service.si.gtk 
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProfunType", Namespace="http://schemas.datacontract.org/2004/07/Interfaces")]
    [System.SerializableAttribute()]
    internal struct ProfunType : System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int radnumer_siField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int radnumer_si {
            get {
                return this.radnumer_siField;
            }
            set {
                if ((this.radnumer_siField.Equals(value) != true)) {
                    this.radnumer_siField = value;
                    this.RaisePropertyChanged("radnumer_si");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        private void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GreidslustadaType", Namespace="http://schemas.datacontract.org/2004/07/Interfaces")]
    [System.SerializableAttribute()]
    internal struct GreidslustadaType : System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int afslattarkortField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> dagsuppfaertField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int greidslumarkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string heimilisfangField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int hlutfallField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int inniliggjandiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string kennitala_fjolskylduField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string nafnField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string nafn_fjolskylduField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string postnumerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int radnumer_siField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int sjukratryggdurField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string skyringsjukratryggdurField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string stadaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string sveitarfelagField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int afslattarkort {
            get {
                return this.afslattarkortField;
            }
            set {
                if ((this.afslattarkortField.Equals(value) != true)) {
                    this.afslattarkortField = value;
                    this.RaisePropertyChanged("afslattarkort");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.Nullable<System.DateTime> dagsuppfaert {
            get {
                return this.dagsuppfaertField;
            }
            set {
                if ((this.dagsuppfaertField.Equals(value) != true)) {
                    this.dagsuppfaertField = value;
                    this.RaisePropertyChanged("dagsuppfaert");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int greidslumark {
            get {
                return this.greidslumarkField;
            }
            set {
                if ((this.greidslumarkField.Equals(value) != true)) {
                    this.greidslumarkField = value;
                    this.RaisePropertyChanged("greidslumark");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string heimilisfang {
            get {
                return this.heimilisfangField;
            }
            set {
                if ((object.ReferenceEquals(this.heimilisfangField, value) != true)) {
                    this.heimilisfangField = value;
                    this.RaisePropertyChanged("heimilisfang");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int hlutfall {
            get {
                return this.hlutfallField;
            }
            set {
                if ((this.hlutfallField.Equals(value) != true)) {
                    this.hlutfallField = value;
                    this.RaisePropertyChanged("hlutfall");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int inniliggjandi {
            get {
                return this.inniliggjandiField;
            }
            set {
                if ((this.inniliggjandiField.Equals(value) != true)) {
                    this.inniliggjandiField = value;
                    this.RaisePropertyChanged("inniliggjandi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string kennitala_fjolskyldu {
            get {
                return this.kennitala_fjolskylduField;
            }
            set {
                if ((object.ReferenceEquals(this.kennitala_fjolskylduField, value) != true)) {
                    this.kennitala_fjolskylduField = value;
                    this.RaisePropertyChanged("kennitala_fjolskyldu");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="nafn")]
        internal string Name {
            get {
                return this.nafnField;
            }
            set {
                if ((object.ReferenceEquals(this.nafnField, value) != true)) {
                    this.nafnField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="nafn_fjolskyldu")]
        internal string FamilyName {
            get {
                return this.nafn_fjolskylduField;
            }
            set {
                if ((object.ReferenceEquals(this.nafn_fjolskylduField, value) != true)) {
                    this.nafn_fjolskylduField = value;
                    this.RaisePropertyChanged("FamilyName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string postnumer {
            get {
                return this.postnumerField;
            }
            set {
                if ((object.ReferenceEquals(this.postnumerField, value) != true)) {
                    this.postnumerField = value;
                    this.RaisePropertyChanged("postnumer");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int radnumer_si {
            get {
                return this.radnumer_siField;
            }
            set {
                if ((this.radnumer_siField.Equals(value) != true)) {
                    this.radnumer_siField = value;
                    this.RaisePropertyChanged("radnumer_si");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="sjukratryggdur")]
        internal int HealthInsured {
            get {
                return this.sjukratryggdurField;
            }
            set {
                if ((this.sjukratryggdurField.Equals(value) != true)) {
                    this.sjukratryggdurField = value;
                    this.RaisePropertyChanged("HealthInsured");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="skyringsjukratryggdur")]
        internal string HealthInsuranceNote {
            get {
                return this.skyringsjukratryggdurField;
            }
            set {
                if ((object.ReferenceEquals(this.skyringsjukratryggdurField, value) != true)) {
                    this.skyringsjukratryggdurField = value;
                    this.RaisePropertyChanged("HealthInsuranceNote");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string stada {
            get {
                return this.stadaField;
            }
            set {
                if ((object.ReferenceEquals(this.stadaField, value) != true)) {
                    this.stadaField = value;
                    this.RaisePropertyChanged("stada");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string sveitarfelag {
            get {
                return this.sveitarfelagField;
            }
            set {
                if ((object.ReferenceEquals(this.sveitarfelagField, value) != true)) {
                    this.sveitarfelagField = value;
                    this.RaisePropertyChanged("sveitarfelag");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        private void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
