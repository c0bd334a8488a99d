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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.document.bramelio.org/")]
    public partial class DocumentInformation {
        
        private string documentIdField;
        
        private string dFNField;
        
        private string descriptionField;
        
        private string displayPayloadSizeField;
        
        private string numberOfPayloadLinesField;
        
        private DocumentClassificationType documentClassficiationField;
        
        private DocumentType documentTypeField;
        
        private System.DateTime timestampField;
        
        private string uRLField;
        
        private string displayDateRangeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string DocumentId {
            get {
                return this.documentIdField;
            }
            set {
                this.documentIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string DFN {
            get {
                return this.dFNField;
            }
            set {
                this.dFNField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public string DisplayPayloadSize {
            get {
                return this.displayPayloadSizeField;
            }
            set {
                this.displayPayloadSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public string NumberOfPayloadLines {
            get {
                return this.numberOfPayloadLinesField;
            }
            set {
                this.numberOfPayloadLinesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public DocumentClassificationType DocumentClassficiation {
            get {
                return this.documentClassficiationField;
            }
            set {
                this.documentClassficiationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public DocumentType DocumentType {
            get {
                return this.documentTypeField;
            }
            set {
                this.documentTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
        public System.DateTime Timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=8)]
        public string URL {
            get {
                return this.uRLField;
            }
            set {
                this.uRLField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=9)]
        public string DisplayDateRange {
            get {
                return this.displayDateRangeField;
            }
            set {
                this.displayDateRangeField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LogDocumentAccess", WrapperNamespace="http://service.document.bramelio.org/", IsWrapped=true)]
    public partial class LogDocumentAccess {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.document.bramelio.org/", Order=0)]
        public DocumentOutputFormat DocumentFormat;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.document.bramelio.org/", Order=1)]
        public string DocumentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.document.bramelio.org/", Order=2)]
        public string DFN;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.document.bramelio.org/", Order=3)]
        public DocumentOutputDestination DocumentDestination;
        
        public LogDocumentAccess() {
        }
        
        public LogDocumentAccess(DocumentOutputFormat DocumentFormat, string DocumentId, string DFN, DocumentOutputDestination DocumentDestination) {
            this.DocumentFormat = DocumentFormat;
            this.DocumentId = DocumentId;
            this.DFN = DFN;
            this.DocumentDestination = DocumentDestination;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LoginWithToken", WrapperNamespace="http://service.document.bramelio.org/", IsWrapped=true)]
    public partial class LoginWithTokenRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.document.bramelio.org/", Order=0)]
        public string token;
        
        public LoginWithTokenRequest() {
        }
        
        public LoginWithTokenRequest(string token) {
            this.token = token;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LoginWithTokenResponse", WrapperNamespace="http://service.document.bramelio.org/", IsWrapped=true)]
    public partial class LoginWithTokenResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.document.bramelio.org/", Order=0)]
        public bool @return;
        
        public LoginWithTokenResponse() {
        }
        
        public LoginWithTokenResponse(bool @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDocumentsForPatient", WrapperNamespace="http://service.document.bramelio.org/", IsWrapped=true)]
    public partial class GetDocumentsForPatientRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.document.bramelio.org/", Order=0)]
        public string patientId;
        
        public GetDocumentsForPatientRequest() {
        }
        
        public GetDocumentsForPatientRequest(string patientId) {
            this.patientId = patientId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDocumentsForPatientResponse", WrapperNamespace="http://service.document.bramelio.org/", IsWrapped=true)]
    public partial class GetDocumentsForPatientResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.document.bramelio.org/", Order=0)]
        public DocumentInformation[] @return;
        
        public GetDocumentsForPatientResponse() {
        }
        
        public GetDocumentsForPatientResponse(DocumentInformation[] @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDocumentById", WrapperNamespace="http://service.document.bramelio.org/", IsWrapped=true)]
    public partial class GetDocumentByIdRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.document.bramelio.org/", Order=0)]
        public string docId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.document.bramelio.org/", Order=1)]
        public CompressionOption compression;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.document.bramelio.org/", Order=2)]
        public bool escapeXml;
        
        public GetDocumentByIdRequest() {
        }
        
        public GetDocumentByIdRequest(string docId, CompressionOption compression, bool escapeXml) {
            this.docId = docId;
            this.compression = compression;
            this.escapeXml = escapeXml;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDocumentByIdResponse", WrapperNamespace="http://service.document.bramelio.org/", IsWrapped=true)]
    public partial class GetDocumentByIdResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.document.bramelio.org/", Order=0)]
        public byte[] @return;
        
        public GetDocumentByIdResponse() {
        }
        
        public GetDocumentByIdResponse(byte[] @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GenerateFullDocument", WrapperNamespace="http://service.document.bramelio.org/", IsWrapped=true)]
    public partial class GenerateFullDocumentRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.document.bramelio.org/", Order=0)]
        public string patientId;
        
        public GenerateFullDocumentRequest() {
        }
        
        public GenerateFullDocumentRequest(string patientId) {
            this.patientId = patientId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GenerateFullDocumentResponse", WrapperNamespace="http://service.document.bramelio.org/", IsWrapped=true)]
    public partial class GenerateFullDocumentResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.document.bramelio.org/", Order=0)]
        public DocumentInformation @return;
        
        public GenerateFullDocumentResponse() {
        }
        
        public GenerateFullDocumentResponse(DocumentInformation @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GenerateInternalDocument", WrapperNamespace="http://service.document.bramelio.org/", IsWrapped=true)]
    public partial class GenerateInternalDocumentRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.document.bramelio.org/", Order=0)]
        public string patientId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.document.bramelio.org/", Order=1)]
        public System.DateTime from;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.document.bramelio.org/", Order=2)]
        public System.DateTime to;
        
        public GenerateInternalDocumentRequest() {
        }
        
        public GenerateInternalDocumentRequest(string patientId, System.DateTime from, System.DateTime to) {
            this.patientId = patientId;
            this.from = from;
            this.to = to;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GenerateInternalDocumentResponse", WrapperNamespace="http://service.document.bramelio.org/", IsWrapped=true)]
    public partial class GenerateInternalDocumentResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.document.bramelio.org/", Order=0)]
        public DocumentInformation @return;
        
        public GenerateInternalDocumentResponse() {
        }
        
        public GenerateInternalDocumentResponse(DocumentInformation @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveExternalDocument", WrapperNamespace="http://service.document.bramelio.org/", IsWrapped=true)]
    public partial class SaveExternalDocumentRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.document.bramelio.org/", Order=0)]
        public string patientId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.document.bramelio.org/", Order=1)]
        public string note;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.document.bramelio.org/", Order=2)]
        public DocumentType docType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.document.bramelio.org/", Order=3)]
        public System.DateTime begin;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.document.bramelio.org/", Order=4)]
        public System.DateTime end;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.document.bramelio.org/", Order=5)]
        public byte[] content;
        
        public SaveExternalDocumentRequest() {
        }
        
        public SaveExternalDocumentRequest(string patientId, string note, DocumentType docType, System.DateTime begin, System.DateTime end, byte[] content) {
            this.patientId = patientId;
            this.note = note;
            this.docType = docType;
            this.begin = begin;
            this.end = end;
            this.content = content;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveExternalDocumentResponse", WrapperNamespace="http://service.document.bramelio.org/", IsWrapped=true)]
    public partial class SaveExternalDocumentResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.document.bramelio.org/", Order=0)]
        public DocumentInformation @return;
        
        public SaveExternalDocumentResponse() {
        }
        
        public SaveExternalDocumentResponse(DocumentInformation @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="init", WrapperNamespace="http://service.document.bramelio.org/", IsWrapped=true)]
    public partial class initRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="initResponse", WrapperNamespace="http://service.document.bramelio.org/", IsWrapped=true)]
    public partial class initResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Logout", WrapperNamespace="http://service.document.bramelio.org/", IsWrapped=true)]
    public partial class Logout {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetVersionInfo", WrapperNamespace="http://service.document.bramelio.org/", IsWrapped=true)]
    public partial class GetVersionInfoRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetVersionInfoResponse", WrapperNamespace="http://service.document.bramelio.org/", IsWrapped=true)]
    public partial class GetVersionInfoResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LoginWithAV", WrapperNamespace="http://service.document.bramelio.org/", IsWrapped=true)]
    public partial class LoginWithAVRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LoginWithAVResponse", WrapperNamespace="http://service.document.bramelio.org/", IsWrapped=true)]
    public partial class LoginWithAVResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.document.bramelio.org/")]
    public partial class Exception {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.document.bramelio.org/")]
    public partial class IOException {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.document.bramelio.org/")]
    public partial class AuthenticationServiceException {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.document.bramelio.org/")]
    public partial class DocumentRepositoryException {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public interface DocumentRepositoryServiceChannel : SelmeLin.BEHCVC32Client.DocumentRepositoryService, System.ServiceModel.IClientChannel {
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
