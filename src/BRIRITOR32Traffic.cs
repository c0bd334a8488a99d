using System;

using System.ServiceModel;
using CIA_CSS;



using Compression = System.IO.Compression;
using System.Linq;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Security.Cryptography;
using System.Windows.Forms;


namespace SelmeLin
{
    public partial class BRIRITOR32Traffic : IDisposable
    {
        /// <summary>
        /// Shared by every instance. RetrieveDocuments passes this value to the handler, and the
        /// EHR handler writes it back, so a change made through one instance is seen by all.
        /// </summary>
        internal static string url = "http://docrepository.example:57772/csp/c32peleven/BJMD.Prod.Service.DocumentRepository.cls";
        /// <summary>
        /// 1048576 bytes is 1 MiB. The OV handler reads this once in its constructor, so a change
        /// only affects handlers built afterwards. It is also cast to int there, so it must stay
        /// within int range.
        /// </summary>
        internal static long maxReceivedMessageSize = 1048576L;
        internal static int maxReceivedBufferSize = 65536;
        /// <summary>
        /// Static, so each new instance replaces it for all instances, and Dispose clears it for
        /// all. The OV document callback reads this field rather than its handler's own copy.
        /// </summary>
        public static CIA_CSS.ICSS_Session gSession;

        ITrafficHandler itf;
        private serverType serverInfo;
        internal serverType remoteType;

        /// <summary>
        /// Construct a traffic  wrapper that help the caller interact with the data sources using the BrameLio authority.
        /// The actual re-direction to the custom methods is done through the GARRALIN USR routine BJMDWS. Please refer to the routine for more information.
        /// The interface doc is part of the SelmeLin.dll (wsdl).
        /// </summary>
        /// <param name="gSess">gSession that maintains the connection to the server data base</param>
        /// <param name="server">an enumeration of the servers that caller wishes to interact with (EHR or OV <see cref="BEHCVC32Client.serverType">server type</see>.</param>
        /// <param name="ipPort">the IP address and URI port information needed to access the server. In the format "x.x.x.x:nnnn"</param>
        public BRIRITOR32Traffic(ICSS_Session gSess, serverType server, string ipPort)
        {
            gSession = gSess;
            serverInfo = server;

            // Only these two values create a handler. For any other value itf stays null, and the
            // forwarding methods below use it without a check.
            switch (server)     // itf
            {
                case serverType.EHR_Server:
                    itf = new EHR_TrafficHandler(ipPort, gSession);
                    break;

                case serverType.OV_Server:
                    itf = new OV_TrafficHandler(ipPort, gSession);
                    break;

                default:
                    break;
            }
        }

        public string URL
        {
            get { return url; }
            // Writes the static field, so every instance and every later call uses the new
            // address.
            set { url = value; }
        }

        public Int64 MaxRceivedMessageSize
        {
            get { return maxReceivedMessageSize; }
            set { maxReceivedMessageSize = value; }
        }


        /// <summary>
        /// EHR or OV  HTTP client.
        /// </summary>
        public BEHCVC32Client.DocumentInformation[] RetrieveDocuments(string patientId)
        {
            // The OV handler stores this url and builds its endpoint from it in every other call.
            // On that server this method must therefore run before the others.
            return itf.RetrieveDocuments(patientId, url);
        }

        /// <summary>
        /// EHR or OV  HTTP client.
        /// Generate the full C32 document for the patient in both CCR and CCD family of formats for the time period defined by the involved parameters.
        /// </summary>
        public BEHCVC32Client.DocumentInformation GenerateInternalDocumentForPatient(string patientId, DateTime from, DateTime to)
        {
            return itf.GenerateInternalDocumentForPatient(patientId, from, to);
        }

        /// <summary>
        /// HTTP client wrapper. Generate the full C32 document for the patient in both CCR and CCD family of formats for the complete patient history.
        /// </summary>
        public BEHCVC32Client.DocumentInformation GenerateFullDocumentForPatient(string patientId)
        {
            return itf.GenerateFullDocumentForPatient(patientId);
        }

        /// <summary>
        /// HTTP client wrapper to retrieve document.
        /// </summary>
        public void RetrieveDocumentForPatient(string docId, string patientId, BEHCVC32Client.DocumentType docType)
        {
            itf.RetrieveDocumentForPatient(docId, patientId, docType);
        }

        /// <summary>
        /// HTTP client to save uploaded document
        /// </summary>
        public BEHCVC32Client.DocumentInformation SaveExternalDocument(string patientId, BEHCVC32Client.DocumentType docType, DateTime beginDate, DateTime endDate, byte[] content)
        {
            return itf.SaveExternalDocument(patientId, docType, beginDate, endDate, content);
        }

        /// <summary>
        /// HTTP client to log a document event.
        /// </summary>
        public void ShowDocumentAccess(string docId, string patientId, BEHCVC32Client.DocumentOutputDestination dest, BEHCVC32Client.DocumentOutputFormat outFmt)
        {
            BEHCVC32Client.LogDocumentAccess docInfo = new BEHCVC32Client.LogDocumentAccess();
            docInfo.DocumentFormat = outFmt;
            docInfo.DocumentId = docId;
            docInfo.DFN = patientId;
            docInfo.DocumentDestination = dest;
            itf.ShowDocumentAccess(docInfo);
        }

        /// <summary>
        /// Close a channel or channel factory, or abort it when a communication error has left it faulted: Close would throw.
        /// </summary>
        private static void CloseOrAbort(ICommunicationObject channel)
        {
            if (CommunicationState.Faulted == channel.State)
                channel.Abort();
            else
                channel.Close();
        }

        #region IDisposable Members
        /// <summary>
        /// Implement the IDisposable interface
        /// <see cref="http://msdn.microsoft.com/en-us/library/b1yfkh5e.aspx">IDisposable Interface Docmentation</see>
        /// </summary>
        public void Dispose()
        {
            // Call the Dispose(bool disposing) function defined below
            // Pass true to it, indication explicit call or by-the-GC call
            Dispose(true);

            // Tell GC that this object has been Dispose()ed so we don't need 
            // its finalizer method called
            // IMPORTANT: this tells the GC does not need to call the finalizer
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposing flag is not consulted; both paths do the same work.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (null != itf)
            {
                // A failure in the handler's Dispose is caught, so itf is still cleared and the
                // session reference is still dropped.
                try
                {
                    itf.Dispose();
                }
                catch (Exception ex)
                {
                    string msg = ((serverType.EHR_Server == serverInfo) ? "GARRALIN" : "Carevue")
                                 + " BRIRITOR32Traffic.itf.Dispose: " + ex.Message;
                }
                finally
                {
                    itf = null;
                }
            }

            // This clears the shared static, which affects every instance and any OV document
            // callback still pending.
            gSession = null;        // remove the CIA_CSS session reference.
        }
        #endregion
    }
}
