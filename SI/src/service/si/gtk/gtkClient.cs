namespace SI.service.si.gtk {
    using System.Diagnostics;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal class gtkClient : System.ServiceModel.ClientBase<IPayments>, IPayments {
        
        public gtkClient() {
        }
        
#if NETFRAMEWORK
        public gtkClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public gtkClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public gtkClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
#endif
        public gtkClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public ProfunType profun(string sendandi) {
            return base.Channel.profun(sendandi);
        }
        
        public GreidslustadaType greidslustada(string sendandi, string kennitala, System.DateTime dagsetning) {
            return base.Channel.greidslustada(sendandi, kennitala, dagsetning);
        }
    }
}
