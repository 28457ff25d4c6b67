namespace CommandHandler_1_0.ServiceReference1 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACTRet", Namespace="http://licensing.normenex.com/")]
    public class ACTRet : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private int iRetField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string licField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int iRet {
            get {
                return this.iRetField;
            }
            set {
                if ((this.iRetField.Equals(value) != true)) {
                    this.iRetField = value;
                    this.RaisePropertyChanged("iRet");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string lic {
            get {
                return this.licField;
            }
            set {
                if ((object.ReferenceEquals(this.licField, value) != true)) {
                    this.licField = value;
                    this.RaisePropertyChanged("lic");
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

    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfString", Namespace="http://licensing.normenex.com/", ItemName="string")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class ArrayOfString : System.Collections.Generic.List<string> {
        
        public ArrayOfString() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ActivateLicRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ActivateLic", Namespace="http://licensing.normenex.com/", Order=0)]
        public ActivateLicRequestBody Body;
        
        public ActivateLicRequest() {
        }
        
        public ActivateLicRequest(ActivateLicRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://licensing.normenex.com/")]
    public class ActivateLicRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string sLic;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string sHWFP;
        
        public ActivateLicRequestBody() {
        }
        
        public ActivateLicRequestBody(string sLic, string sHWFP) {
            this.sLic = sLic;
            this.sHWFP = sHWFP;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ActivateLicResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ActivateLicResponse", Namespace="http://licensing.normenex.com/", Order=0)]
        public ActivateLicResponseBody Body;
        
        public ActivateLicResponse() {
        }
        
        public ActivateLicResponse(ActivateLicResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://licensing.normenex.com/")]
    public class ActivateLicResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ACTRet ActivateLicResult;
        
        public ActivateLicResponseBody() {
        }
        
        public ActivateLicResponseBody(ACTRet ActivateLicResult) {
            this.ActivateLicResult = ActivateLicResult;
        }
    }
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DeactivateSNRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DeactivateSN", Namespace="http://licensing.normenex.com/", Order=0)]
        public DeactivateSNRequestBody Body;
        
        public DeactivateSNRequest() {
        }
        
        public DeactivateSNRequest(DeactivateSNRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://licensing.normenex.com/")]
    public class DeactivateSNRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string sSN;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string sHWFP;
        
        public DeactivateSNRequestBody() {
        }
        
        public DeactivateSNRequestBody(string sSN, string sHWFP) {
            this.sSN = sSN;
            this.sHWFP = sHWFP;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DeactivateSNResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DeactivateSNResponse", Namespace="http://licensing.normenex.com/", Order=0)]
        public DeactivateSNResponseBody Body;
        
        public DeactivateSNResponse() {
        }
        
        public DeactivateSNResponse(DeactivateSNResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://licensing.normenex.com/")]
    public class DeactivateSNResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool DeactivateSNResult;
        
        public DeactivateSNResponseBody() {
        }
        
        public DeactivateSNResponseBody(bool DeactivateSNResult) {
            this.DeactivateSNResult = DeactivateSNResult;
        }
    }
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CheckBlacklistRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CheckBlacklist", Namespace="http://licensing.normenex.com/", Order=0)]
        public CheckBlacklistRequestBody Body;
        
        public CheckBlacklistRequest() {
        }
        
        public CheckBlacklistRequest(CheckBlacklistRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://licensing.normenex.com/")]
    public class CheckBlacklistRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public CommandHandler_1_0.ServiceReference1.ArrayOfString sSNs;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string sHWFP;
        
        public CheckBlacklistRequestBody() {
        }
        
        public CheckBlacklistRequestBody(CommandHandler_1_0.ServiceReference1.ArrayOfString sSNs, string sHWFP) {
            this.sSNs = sSNs;
            this.sHWFP = sHWFP;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CheckBlacklistResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CheckBlacklistResponse", Namespace="http://licensing.normenex.com/", Order=0)]
        public CheckBlacklistResponseBody Body;
        
        public CheckBlacklistResponse() {
        }
        
        public CheckBlacklistResponse(CheckBlacklistResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://licensing.normenex.com/")]
    public class CheckBlacklistResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string CheckBlacklistResult;
        
        public CheckBlacklistResponseBody() {
        }
        
        public CheckBlacklistResponseBody(string CheckBlacklistResult) {
            this.CheckBlacklistResult = CheckBlacklistResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()] 
    public class Service1SoapClient : System.ServiceModel.ClientBase<Service1Soap>, Service1Soap {
        
        public Service1SoapClient() {
        }
        
        public Service1SoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public Service1SoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public Service1SoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public Service1SoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CommandHandler_1_0.ServiceReference1.ActivateLicResponse CommandHandler_1_0.ServiceReference1.Service1Soap.ActivateLic(CommandHandler_1_0.ServiceReference1.ActivateLicRequest request) {
            return base.Channel.ActivateLic(request);
        }
        
        public CommandHandler_1_0.ServiceReference1.ACTRet ActivateLic(string sLic, string sHWFP) {
            CommandHandler_1_0.ServiceReference1.ActivateLicRequest inValue = new CommandHandler_1_0.ServiceReference1.ActivateLicRequest();
            inValue.Body = new CommandHandler_1_0.ServiceReference1.ActivateLicRequestBody();
            inValue.Body.sLic = sLic;
            inValue.Body.sHWFP = sHWFP;
            CommandHandler_1_0.ServiceReference1.ActivateLicResponse retVal = ((CommandHandler_1_0.ServiceReference1.Service1Soap)(this)).ActivateLic(inValue);
            return retVal.Body.ActivateLicResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CommandHandler_1_0.ServiceReference1.DeactivateSNResponse CommandHandler_1_0.ServiceReference1.Service1Soap.DeactivateSN(CommandHandler_1_0.ServiceReference1.DeactivateSNRequest request) {
            return base.Channel.DeactivateSN(request);
        }

        public bool DeactivateSN(string sSN, string sHWFP) {
            CommandHandler_1_0.ServiceReference1.DeactivateSNRequest inValue = new CommandHandler_1_0.ServiceReference1.DeactivateSNRequest();
            inValue.Body = new CommandHandler_1_0.ServiceReference1.DeactivateSNRequestBody();
            inValue.Body.sSN = sSN;
            inValue.Body.sHWFP = sHWFP;
            CommandHandler_1_0.ServiceReference1.DeactivateSNResponse retVal = ((CommandHandler_1_0.ServiceReference1.Service1Soap)(this)).DeactivateSN(inValue);
            return retVal.Body.DeactivateSNResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CommandHandler_1_0.ServiceReference1.CheckBlacklistResponse CommandHandler_1_0.ServiceReference1.Service1Soap.CheckBlacklist(CommandHandler_1_0.ServiceReference1.CheckBlacklistRequest request) {
            return base.Channel.CheckBlacklist(request);
        }

        public string CheckBlacklist(CommandHandler_1_0.ServiceReference1.ArrayOfString sSNs, string sHWFP) {
            CommandHandler_1_0.ServiceReference1.CheckBlacklistRequest inValue = new CommandHandler_1_0.ServiceReference1.CheckBlacklistRequest();
            inValue.Body = new CommandHandler_1_0.ServiceReference1.CheckBlacklistRequestBody();
            inValue.Body.sSNs = sSNs;
            inValue.Body.sHWFP = sHWFP;
            CommandHandler_1_0.ServiceReference1.CheckBlacklistResponse retVal = ((CommandHandler_1_0.ServiceReference1.Service1Soap)(this)).CheckBlacklist(inValue);
            return retVal.Body.CheckBlacklistResult;
        }
    }
}
