namespace bradenex.serv.elbelia.htm {
    
    partial class HeimildBirgja : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime dagsgjaldalidsfraField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime dagsgjaldalidstilField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime dagssamningsfraField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime dagssamningstilField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string gjaldalidurField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string gjaldalidurheitiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string heitisamningsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int nnrField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int numersamningsField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.DateTime dagsgjaldalidsfra {
            get {
                return this.dagsgjaldalidsfraField;
            }
            set {
                if ((this.dagsgjaldalidsfraField.Equals(value) != true)) {
                    this.dagsgjaldalidsfraField = value;
                    this.RaisePropertyChanged("dagsgjaldalidsfra");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.DateTime dagsgjaldalidstil {
            get {
                return this.dagsgjaldalidstilField;
            }
            set {
                if ((this.dagsgjaldalidstilField.Equals(value) != true)) {
                    this.dagsgjaldalidstilField = value;
                    this.RaisePropertyChanged("dagsgjaldalidstil");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.DateTime dagssamningsfra {
            get {
                return this.dagssamningsfraField;
            }
            set {
                if ((this.dagssamningsfraField.Equals(value) != true)) {
                    this.dagssamningsfraField = value;
                    this.RaisePropertyChanged("dagssamningsfra");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.DateTime dagssamningstil {
            get {
                return this.dagssamningstilField;
            }
            set {
                if ((this.dagssamningstilField.Equals(value) != true)) {
                    this.dagssamningstilField = value;
                    this.RaisePropertyChanged("dagssamningstil");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string gjaldalidur {
            get {
                return this.gjaldalidurField;
            }
            set {
                if ((object.ReferenceEquals(this.gjaldalidurField, value) != true)) {
                    this.gjaldalidurField = value;
                    this.RaisePropertyChanged("gjaldalidur");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string gjaldalidurheiti {
            get {
                return this.gjaldalidurheitiField;
            }
            set {
                if ((object.ReferenceEquals(this.gjaldalidurheitiField, value) != true)) {
                    this.gjaldalidurheitiField = value;
                    this.RaisePropertyChanged("gjaldalidurheiti");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string heitisamnings {
            get {
                return this.heitisamningsField;
            }
            set {
                if ((object.ReferenceEquals(this.heitisamningsField, value) != true)) {
                    this.heitisamningsField = value;
                    this.RaisePropertyChanged("heitisamnings");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int nnr {
            get {
                return this.nnrField;
            }
            set {
                if ((this.nnrField.Equals(value) != true)) {
                    this.nnrField = value;
                    this.RaisePropertyChanged("nnr");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int numersamnings {
            get {
                return this.numersamningsField;
            }
            set {
                if ((this.numersamningsField.Equals(value) != true)) {
                    this.numersamningsField = value;
                    this.RaisePropertyChanged("numersamnings");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    internal class HtmClient : System.ServiceModel.ClientBase<IHtm>, IHtm {
        
        public HtmClient() {
        }
        
#if NETFRAMEWORK
        public HtmClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public HtmClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public HtmClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
#endif
        public HtmClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public HtmSvar Profun(string sendandi) {
            return base.Channel.Profun(sendandi);
        }

        public HtmMagnHeimildSvar FaHtmMagnHeimildir(string sendandi, string kennitala, string gjaldalidur) {
            return base.Channel.FaHtmMagnHeimildir(sendandi, kennitala, gjaldalidur);
        }

        public HtmHeimildirBirgjaSvar FaHtmHeimildirBirgja(string sendandi) {
            return base.Channel.FaHtmHeimildirBirgja(sendandi);
        }
    }
}
