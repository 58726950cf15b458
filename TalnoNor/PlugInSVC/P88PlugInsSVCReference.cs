namespace TalnoNor.PlugInSVC {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="P88PlugInsSVC.PlugInInfo", Namespace="http://schemas.datacontract.org/2004/07/P88PlugInsSVC")]
    [System.SerializableAttribute()]
    public class P88PlugInsSVCPlugInInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PlugInDescField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PlugInNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PlugInVersionField;
        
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
        public string PlugInDesc {
            get {
                return this.PlugInDescField;
            }
            set {
                if ((object.ReferenceEquals(this.PlugInDescField, value) != true)) {
                    this.PlugInDescField = value;
                    this.RaisePropertyChanged("PlugInDesc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PlugInName {
            get {
                return this.PlugInNameField;
            }
            set {
                if ((object.ReferenceEquals(this.PlugInNameField, value) != true)) {
                    this.PlugInNameField = value;
                    this.RaisePropertyChanged("PlugInName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PlugInVersion {
            get {
                return this.PlugInVersionField;
            }
            set {
                if ((object.ReferenceEquals(this.PlugInVersionField, value) != true)) {
                    this.PlugInVersionField = value;
                    this.RaisePropertyChanged("PlugInVersion");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace TalnoNor.PlugInSVC {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="PlugInSVC.IP88PlugInsSVC")]
    public interface IP88PlugInsSVC {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IP88PlugInsSVC/GetPlugInList", ReplyAction="http://tempuri.org/IP88PlugInsSVC/GetPlugInListResponse")]
        TalnoNor.PlugInSVC.P88PlugInsSVCPlugInInfo[] GetPlugInList(string moduleName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IP88PlugInsSVC/GetPlugInList", ReplyAction="http://tempuri.org/IP88PlugInsSVC/GetPlugInListResponse")]
        System.Threading.Tasks.Task<TalnoNor.PlugInSVC.P88PlugInsSVCPlugInInfo[]> GetPlugInListAsync(string moduleName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IP88PlugInsSVC/GetFile", ReplyAction="http://tempuri.org/IP88PlugInsSVC/GetFileResponse")]
        System.IO.Stream GetFile(string moduleName, string plugInName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IP88PlugInsSVC/GetFile", ReplyAction="http://tempuri.org/IP88PlugInsSVC/GetFileResponse")]
        System.Threading.Tasks.Task<System.IO.Stream> GetFileAsync(string moduleName, string plugInName);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class P88PlugInsSVCClient : System.ServiceModel.ClientBase<TalnoNor.PlugInSVC.IP88PlugInsSVC>, TalnoNor.PlugInSVC.IP88PlugInsSVC {
        
        public P88PlugInsSVCClient() {
        }
        
        public P88PlugInsSVCClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public P88PlugInsSVCClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public P88PlugInsSVCClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public P88PlugInsSVCClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public TalnoNor.PlugInSVC.P88PlugInsSVCPlugInInfo[] GetPlugInList(string moduleName) {
            return base.Channel.GetPlugInList(moduleName);
        }
        
        public System.Threading.Tasks.Task<TalnoNor.PlugInSVC.P88PlugInsSVCPlugInInfo[]> GetPlugInListAsync(string moduleName) {
            return base.Channel.GetPlugInListAsync(moduleName);
        }
        
        public System.IO.Stream GetFile(string moduleName, string plugInName) {
            return base.Channel.GetFile(moduleName, plugInName);
        }
        
        public System.Threading.Tasks.Task<System.IO.Stream> GetFileAsync(string moduleName, string plugInName) {
            return base.Channel.GetFileAsync(moduleName, plugInName);
        }
    }
}
