namespace SI.service.si.sfr {
    
    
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
    [System.Runtime.Serialization.DataContractAttribute(Name="StadaSjuklingsType", Namespace="http://schemas.datacontract.org/2004/07/Interfaces")]
    [System.SerializableAttribute()]
    internal struct StadaSjuklingsType : System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int afslattarkortField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string heimilisfangField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int inniliggjandiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string kennitalaField;
        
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
        private string sveitafelagField;
        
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
        internal string kennitala {
            get {
                return this.kennitalaField;
            }
            set {
                if ((object.ReferenceEquals(this.kennitalaField, value) != true)) {
                    this.kennitalaField = value;
                    this.RaisePropertyChanged("kennitala");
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
        internal string sveitafelag {
            get {
                return this.sveitafelagField;
            }
            set {
                if ((object.ReferenceEquals(this.sveitafelagField, value) != true)) {
                    this.sveitafelagField = value;
                    this.RaisePropertyChanged("sveitafelag");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="TryggingaSkraType", Namespace="http://schemas.datacontract.org/2004/07/Interfaces")]
    [System.SerializableAttribute()]
    internal struct TryggingaSkraType : System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int radnumer_siField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] skraField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string skraarheitiField;
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="skra")]
        internal byte[] FileContent {
            get {
                return this.skraField;
            }
            set {
                if ((object.ReferenceEquals(this.skraField, value) != true)) {
                    this.skraField = value;
                    this.RaisePropertyChanged("FileContent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="skraarheiti")]
        internal string FileTitle {
            get {
                return this.skraarheitiField;
            }
            set {
                if ((object.ReferenceEquals(this.skraarheitiField, value) != true)) {
                    this.skraarheitiField = value;
                    this.RaisePropertyChanged("FileTitle");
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
