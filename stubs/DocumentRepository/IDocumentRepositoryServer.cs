// Stand-in for the OV document server (not available here): the server side of the OV operations the library calls,
// with the actions, names and namespace of SelmeLin.BEHCVC32Client.DocumentRepositoryService and its own message classes.
using System.ServiceModel;
using SelmeLin.BEHCVC32Client;

namespace DocumentRepository
{
    [ServiceContract(Name = "DocumentRepositoryService", Namespace = "http://service.document.bramelio.org/")]
    public interface IDocumentRepositoryServer
    {
        [OperationContract(Action = "LoginWithToken", ReplyAction = "http://service.document.bramelio.org/DocumentRepositoryService/LoginWithTokenResponse")]
        [XmlSerializerFormat]
        LoginWithTokenResponse LoginWithToken(LoginWithTokenRequest request);

        [OperationContract(Action = "GetDocumentsForPatient", ReplyAction = "http://service.document.bramelio.org/DocumentRepositoryService/GetDocumentsForPatientResponse")]
        [XmlSerializerFormat]
        GetDocumentsForPatientResponse GetDocumentsForPatient(GetDocumentsForPatientRequest request);

        [OperationContract(Action = "GetDocumentById", ReplyAction = "http://service.document.bramelio.org/DocumentRepositoryService/GetDocumentByIdResponse")]
        [XmlSerializerFormat]
        GetDocumentByIdResponse GetDocumentById(GetDocumentByIdRequest request);

        [OperationContract(Action = "GenerateFullDocument", ReplyAction = "http://service.document.bramelio.org/DocumentRepositoryService/GenerateFullDocumentResponse")]
        [XmlSerializerFormat]
        GenerateFullDocumentResponse GenerateFullDocument(GenerateFullDocumentRequest request);

        [OperationContract(Action = "GenerateInternalDocument", ReplyAction = "http://service.document.bramelio.org/DocumentRepositoryService/GenerateInternalDocumentResponse")]
        [XmlSerializerFormat]
        GenerateInternalDocumentResponse GenerateInternalDocument(GenerateInternalDocumentRequest request);

        [OperationContract(Action = "SaveExternalDocument", ReplyAction = "http://service.document.bramelio.org/DocumentRepositoryService/SaveExternalDocumentResponse")]
        [XmlSerializerFormat]
        SaveExternalDocumentResponse SaveExternalDocument(SaveExternalDocumentRequest request);

        [OperationContract(IsOneWay = true, Action = "LogDocumentAccess")]
        [XmlSerializerFormat]
        void LogDocumentAccess(LogDocumentAccess request);
    }
}
