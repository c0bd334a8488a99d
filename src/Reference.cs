namespace SelmeLin {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveDocument", WrapperNamespace="urn:hl7-org:v3", IsWrapped=true)]
    public partial class RetrieveDocument {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:hl7-org:v3", Order=0)]
        public string PatientID;
        
        public RetrieveDocument() {
        }
        
        public RetrieveDocument(string PatientID) {
            this.PatientID = PatientID;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class C32DocumentRepositoryServiceSoapClient : System.ServiceModel.ClientBase<C32DocumentRepositoryServiceSoap>, C32DocumentRepositoryServiceSoap {
        
        public C32DocumentRepositoryServiceSoapClient() {
        }
        
        public C32DocumentRepositoryServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public C32DocumentRepositoryServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public C32DocumentRepositoryServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public C32DocumentRepositoryServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public void RetrieveDocument(RetrieveDocument request) {
            base.Channel.RetrieveDocument(request);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="urn:hl7-org:v3")]
    public interface C32DocumentRepositoryServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="urn:hl7-org:v3/ALVETIX.Prod.Service.DocumentRepository.RetrieveDocument")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        void RetrieveDocument(SelmeLin.RetrieveDocument request);
    }

    public enum serverType {
        
        UNK_Server,
        
        EHR_Server,
        
        OV_Server,
    }
}

namespace SelmeLin.BEHCVC32Client {
    using System;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.document.bramelio.org/")]
    public enum CompressionOption {
        
        NONE,
        
        GZIP,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.document.bramelio.org/")]
    public enum DocumentClassificationType {
        
        FULL,
        
        INTERNAL,
        
        EXTERNAL,
        
        UNKNOWN,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.document.bramelio.org/")]
    public enum DocumentOutputDestination {
        
        PRINT,
        
        FILE,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.document.bramelio.org/")]
    public enum DocumentOutputFormat {
        
        PDF,
        
        HTML,
        
        XML,
        
        NATIVE,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://service.document.bramelio.org/", ConfigurationName="BEHCVC32Client.DocumentRepositoryService")]
    public interface DocumentRepositoryService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://service.document.bramelio.org/DocumentRepositoryService/initRequest", ReplyAction="http://service.document.bramelio.org/DocumentRepositoryService/initResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SelmeLin.BEHCVC32Client.Exception), Action="http://service.document.bramelio.org/DocumentRepositoryService/init/Fault/Exception" +
            "", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SelmeLin.BEHCVC32Client.initResponse init(SelmeLin.BEHCVC32Client.initRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://service.document.bramelio.org/DocumentRepositoryService/initRequest", ReplyAction="http://service.document.bramelio.org/DocumentRepositoryService/initResponse")]
        System.IAsyncResult Begininit(SelmeLin.BEHCVC32Client.initRequest request, System.AsyncCallback callback, object asyncState);
        
        SelmeLin.BEHCVC32Client.initResponse Endinit(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="Logout")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void Logout(SelmeLin.BEHCVC32Client.Logout request);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="Logout")]
        System.IAsyncResult BeginLogout(SelmeLin.BEHCVC32Client.Logout request, System.AsyncCallback callback, object asyncState);
        
        void EndLogout(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="LoginWithToken", ReplyAction="http://service.document.bramelio.org/DocumentRepositoryService/LoginWithTokenRespon" +
            "se")]
        [System.ServiceModel.FaultContractAttribute(typeof(SelmeLin.BEHCVC32Client.AuthenticationServiceException), Action="http://service.document.bramelio.org/DocumentRepositoryService/LoginWithToken/Faul" +
            "t/AuthenticationServiceException", Name="AuthenticationServiceException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SelmeLin.BEHCVC32Client.LoginWithTokenResponse LoginWithToken(SelmeLin.BEHCVC32Client.LoginWithTokenRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="LoginWithToken", ReplyAction="http://service.document.bramelio.org/DocumentRepositoryService/LoginWithTokenRespon" +
            "se")]
        System.IAsyncResult BeginLoginWithToken(SelmeLin.BEHCVC32Client.LoginWithTokenRequest request, System.AsyncCallback callback, object asyncState);
        
        SelmeLin.BEHCVC32Client.LoginWithTokenResponse EndLoginWithToken(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetVersionInfo", ReplyAction="http://service.document.bramelio.org/DocumentRepositoryService/GetVersionInfoResponse" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(SelmeLin.BEHCVC32Client.IOException), Action="http://service.document.bramelio.org/DocumentRepositoryService/GetVersionInfo/Fault/IOExc" +
            "eption", Name="IOException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SelmeLin.BEHCVC32Client.GetVersionInfoResponse GetVersionInfo(SelmeLin.BEHCVC32Client.GetVersionInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="GetVersionInfo", ReplyAction="http://service.document.bramelio.org/DocumentRepositoryService/GetVersionInfoResponse" +
            "")]
        System.IAsyncResult BeginGetVersionInfo(SelmeLin.BEHCVC32Client.GetVersionInfoRequest request, System.AsyncCallback callback, object asyncState);
        
        SelmeLin.BEHCVC32Client.GetVersionInfoResponse EndGetVersionInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="LoginWithAV", ReplyAction="http://service.document.bramelio.org/DocumentRepositoryService/LoginWithAVResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SelmeLin.BEHCVC32Client.AuthenticationServiceException), Action="http://service.document.bramelio.org/DocumentRepositoryService/LoginWithAV/Fault/Au" +
            "thenticationServiceException", Name="AuthenticationServiceException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SelmeLin.BEHCVC32Client.LoginWithAVResponse LoginWithAV(SelmeLin.BEHCVC32Client.LoginWithAVRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="LoginWithAV", ReplyAction="http://service.document.bramelio.org/DocumentRepositoryService/LoginWithAVResponse")]
        System.IAsyncResult BeginLoginWithAV(SelmeLin.BEHCVC32Client.LoginWithAVRequest request, System.AsyncCallback callback, object asyncState);
        
        SelmeLin.BEHCVC32Client.LoginWithAVResponse EndLoginWithAV(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetDocumentsForPatient", ReplyAction="http://service.document.bramelio.org/DocumentRepositoryService/GetDocumentsForPatientRe" +
            "sponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SelmeLin.BEHCVC32Client.DocumentRepositoryException), Action="http://service.document.bramelio.org/DocumentRepositoryService/GetDocumentsForPatien" +
            "t/Fault/DocumentRepositoryException", Name="DocumentRepositoryException")]
        [System.ServiceModel.FaultContractAttribute(typeof(SelmeLin.BEHCVC32Client.AuthenticationServiceException), Action="http://service.document.bramelio.org/DocumentRepositoryService/GetDocumentsForPatien" +
            "t/Fault/AuthenticationServiceException", Name="AuthenticationServiceException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SelmeLin.BEHCVC32Client.GetDocumentsForPatientResponse GetDocumentsForPatient(SelmeLin.BEHCVC32Client.GetDocumentsForPatientRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="GetDocumentsForPatient", ReplyAction="http://service.document.bramelio.org/DocumentRepositoryService/GetDocumentsForPatientRe" +
            "sponse")]
        System.IAsyncResult BeginGetDocumentsForPatient(SelmeLin.BEHCVC32Client.GetDocumentsForPatientRequest request, System.AsyncCallback callback, object asyncState);
        
        SelmeLin.BEHCVC32Client.GetDocumentsForPatientResponse EndGetDocumentsForPatient(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetDocumentById", ReplyAction="http://service.document.bramelio.org/DocumentRepositoryService/GetDocumentByIdRespon" +
            "se")]
        [System.ServiceModel.FaultContractAttribute(typeof(SelmeLin.BEHCVC32Client.AuthenticationServiceException), Action="http://service.document.bramelio.org/DocumentRepositoryService/GetDocumentById/Fau" +
            "lt/AuthenticationServiceException", Name="AuthenticationServiceException")]
        [System.ServiceModel.FaultContractAttribute(typeof(SelmeLin.BEHCVC32Client.DocumentRepositoryException), Action="http://service.document.bramelio.org/DocumentRepositoryService/GetDocumentById/Fau" +
            "lt/DocumentRepositoryException", Name="DocumentRepositoryException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SelmeLin.BEHCVC32Client.GetDocumentByIdResponse GetDocumentById(SelmeLin.BEHCVC32Client.GetDocumentByIdRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="GetDocumentById", ReplyAction="http://service.document.bramelio.org/DocumentRepositoryService/GetDocumentByIdRespon" +
            "se")]
        System.IAsyncResult BeginGetDocumentById(SelmeLin.BEHCVC32Client.GetDocumentByIdRequest request, System.AsyncCallback callback, object asyncState);
        
        SelmeLin.BEHCVC32Client.GetDocumentByIdResponse EndGetDocumentById(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="GenerateFullDocument", ReplyAction="http://service.document.bramelio.org/DocumentRepositoryService/GenerateFullDocumentR" +
            "esponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SelmeLin.BEHCVC32Client.AuthenticationServiceException), Action="http://service.document.bramelio.org/DocumentRepositoryService/GenerateFullDocument/" +
            "Fault/AuthenticationServiceException", Name="AuthenticationServiceException")]
        [System.ServiceModel.FaultContractAttribute(typeof(SelmeLin.BEHCVC32Client.DocumentRepositoryException), Action="http://service.document.bramelio.org/DocumentRepositoryService/GenerateFullDocument/" +
            "Fault/DocumentRepositoryException", Name="DocumentRepositoryException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SelmeLin.BEHCVC32Client.GenerateFullDocumentResponse GenerateFullDocument(SelmeLin.BEHCVC32Client.GenerateFullDocumentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="GenerateFullDocument", ReplyAction="http://service.document.bramelio.org/DocumentRepositoryService/GenerateFullDocumentR" +
            "esponse")]
        System.IAsyncResult BeginGenerateFullDocument(SelmeLin.BEHCVC32Client.GenerateFullDocumentRequest request, System.AsyncCallback callback, object asyncState);
        
        SelmeLin.BEHCVC32Client.GenerateFullDocumentResponse EndGenerateFullDocument(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="GenerateInternalDocument", ReplyAction="http://service.document.bramelio.org/DocumentRepositoryService/GenerateInternalDoc" +
            "umentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SelmeLin.BEHCVC32Client.AuthenticationServiceException), Action="http://service.document.bramelio.org/DocumentRepositoryService/GenerateInternalDocu" +
            "ment/Fault/AuthenticationServiceException", Name="AuthenticationServiceException")]
        [System.ServiceModel.FaultContractAttribute(typeof(SelmeLin.BEHCVC32Client.DocumentRepositoryException), Action="http://service.document.bramelio.org/DocumentRepositoryService/GenerateInternalDocu" +
            "ment/Fault/DocumentRepositoryException", Name="DocumentRepositoryException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SelmeLin.BEHCVC32Client.GenerateInternalDocumentResponse GenerateInternalDocument(SelmeLin.BEHCVC32Client.GenerateInternalDocumentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="GenerateInternalDocument", ReplyAction="http://service.document.bramelio.org/DocumentRepositoryService/GenerateInternalDoc" +
            "umentResponse")]
        System.IAsyncResult BeginGenerateInternalDocument(SelmeLin.BEHCVC32Client.GenerateInternalDocumentRequest request, System.AsyncCallback callback, object asyncState);
        
        SelmeLin.BEHCVC32Client.GenerateInternalDocumentResponse EndGenerateInternalDocument(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="SaveExternalDocument", ReplyAction="http://service.document.bramelio.org/DocumentRepositoryService/SaveExternalDocument" +
            "Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(SelmeLin.BEHCVC32Client.AuthenticationServiceException), Action="http://service.document.bramelio.org/DocumentRepositoryService/SaveExternalDocumen" +
            "t/Fault/AuthenticationServiceException", Name="AuthenticationServiceException")]
        [System.ServiceModel.FaultContractAttribute(typeof(SelmeLin.BEHCVC32Client.DocumentRepositoryException), Action="http://service.document.bramelio.org/DocumentRepositoryService/SaveExternalDocumen" +
            "t/Fault/DocumentRepositoryException", Name="DocumentRepositoryException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SelmeLin.BEHCVC32Client.SaveExternalDocumentResponse SaveExternalDocument(SelmeLin.BEHCVC32Client.SaveExternalDocumentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="SaveExternalDocument", ReplyAction="http://service.document.bramelio.org/DocumentRepositoryService/SaveExternalDocument" +
            "Response")]
        System.IAsyncResult BeginSaveExternalDocument(SelmeLin.BEHCVC32Client.SaveExternalDocumentRequest request, System.AsyncCallback callback, object asyncState);
        
        SelmeLin.BEHCVC32Client.SaveExternalDocumentResponse EndSaveExternalDocument(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="LogDocumentAccess")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void LogDocumentAccess(SelmeLin.BEHCVC32Client.LogDocumentAccess request);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="LogDocumentAccess")]
        System.IAsyncResult BeginLogDocumentAccess(SelmeLin.BEHCVC32Client.LogDocumentAccess request, System.AsyncCallback callback, object asyncState);
        
        void EndLogDocumentAccess(System.IAsyncResult result);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.document.bramelio.org/")]
    public enum DocumentType {
        
        CCD,
        
        CCR,
        
        ERROR,
    }
}
