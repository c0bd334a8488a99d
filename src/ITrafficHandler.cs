/*
 * Declares the operations the wrapper forwards to whichever handler its constructor chose, one
 * implementation per server type. Handlers report failures themselves and return null when they
 * have no result. RetrieveDocuments takes the service address as a parameter, and the OV handler
 * keeps it for its later calls.
 */
using System;

using System.Linq;


namespace SelmeLin
{
    public partial class BRIRITOR32Traffic
    {
        #region ITrafficHandler
        internal interface ITrafficHandler : IDisposable
        {
            BEHCVC32Client.DocumentInformation[] RetrieveDocuments(string patientId, string url);
            BEHCVC32Client.DocumentInformation GenerateFullDocumentForPatient(string patientId); 
            BEHCVC32Client.DocumentInformation GenerateInternalDocumentForPatient(string patientId, DateTime from, DateTime to);
            void RetrieveDocumentForPatient(string docId, string patientId, BEHCVC32Client.DocumentType docType);
            void ShowDocumentAccess(BEHCVC32Client.LogDocumentAccess docInfo);
            BEHCVC32Client.DocumentInformation SaveExternalDocument(string patientId, BEHCVC32Client.DocumentType docType, DateTime beginDate, DateTime endDate, byte[] content);
            void Dispose();
        }
        #endregion
    }
}
