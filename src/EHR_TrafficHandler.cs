/*
 * Serves the EHR-server side of the traffic wrapper over WCF. The constructor only builds a
 * WSHttpBinding with no security, no reliable session, no transaction flow and MTOM encoding, and
 * opens no connection. RetrieveDocuments makes no service call: it returns one locally built entry
 * and stores the address it is given in the outer class's static url, which
 * RetrieveDocumentForPatient then reads as its endpoint. RetrieveDocumentForPatient opens a
 * factory for that one call, sends a request whose ReplyTo header is built from ipPort, and
 * reports each failure in a message box instead of throwing. The generate, save and access-logging
 * operations return null or do nothing.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;

using CIA_CSS;
using System.Windows.Forms;
using System.Xml;
using SelmeLin.BEHCVC32Client;
using Exception = System.Exception;




namespace SelmeLin
{
    public partial class BRIRITOR32Traffic : IDisposable
    {
        #region EHR_TrafficHandler
        internal class EHR_TrafficHandler : ITrafficHandler, IDisposable
        {
            WSHttpBinding binding;
            EndpointAddress rep;
            /// <summary>
            /// Host and port text from the constructor, in the form "x.x.x.x:nnnn"; in this class
            /// it is used only to build the ReplyTo address.
            /// </summary>
            string useIpPort;
            CIA_CSS.ICSS_Session gSession;

            internal EHR_TrafficHandler(string ipPort, ICSS_Session gSess)
            {
                gSession = gSess;
                useIpPort = ipPort;

                binding = new WSHttpBinding();
                binding.Name = "binding1";
                binding.HostNameComparisonMode = HostNameComparisonMode.StrongWildcard;
                binding.Security.Mode = SecurityMode.None;		// other choices Transport, Message, TransportWithMessageCredential
                binding.ReliableSession.Enabled = false;
                binding.TransactionFlow = false;
                binding.MessageEncoding = WSMessageEncoding.Mtom;
            }

            /// <summary>
            /// Only drops references. Each request's channel factory is closed in that request's
            /// own finally, so nothing is left open for this method to close.
            /// </summary>
            public void Dispose()
            {
                binding = null;
                rep = null;
                gSession = null;
            }

            public DocumentInformation[] RetrieveDocuments(string patientId, string urlinfo)
            {
                DocumentInformation[] dl;

                // fake out the fact we have docs.  will result in a [View] for this new entry
                dl = new DocumentInformation[1];
                // The entry gets the patient id and a fresh UniqueId text as its document id, so
                // every call yields a different id.
                dl[0] = new DocumentInformation();
                dl[0].DFN = patientId;
                dl[0].DocumentId = new UniqueId().ToString();                 // UniqueId is used for MS only

                // url is the outer class's static field, shared by all instances. The wrapper
                // passes that same field in, so this store matters when RetrieveDocuments is
                // called with another address; RetrieveDocumentForPatient reads url below.
                url = urlinfo;

                return dl;
            }

            /// <summary>
            /// Generate the full C32 document for the patient in both CCR and CCD family of formats for the time period defined by the involved parameters.
            /// </summary>
            public DocumentInformation GenerateInternalDocumentForPatient(string patientId, DateTime from, DateTime to)
            {
                // Callers of the wrapper get null from this handler for both generate operations
                // and for saving.
                return null;
            }

            /// <summary>
            /// Generate the full C32 document for the patient in both CCR and CCD family of formats for the complete patient history.
            /// </summary>
            public DocumentInformation GenerateFullDocumentForPatient(string patientId)
            {
                return null;
            }

            /// <summary>
            /// Save an uploaded document.
            /// </summary>
            public DocumentInformation SaveExternalDocument(string patientId, DocumentType docType, DateTime beginDate, DateTime endDate, byte[] doccontent)
            {
                return null;        // unavailable in EHR system
            }

            public void RetrieveDocumentForPatient(string docId, string patientId, DocumentType docType)
            {
                IChannelFactory<C32DocumentRepositoryServiceSoap> channelFactory;
                C32DocumentRepositoryServiceSoap channel;

                // Set to null before the try so the finally can tell whether the factory was ever
                // constructed.
                channelFactory = null;
                try
                {
                    channelFactory = new ChannelFactory<C32DocumentRepositoryServiceSoap>(binding);
                    // The handler only shows a message box naming the runtime types of the sender
                    // and the event arguments.
                    channelFactory.Faulted += new EventHandler(RequestCommunicationFaultHandler);
                    rep = new EndpointAddress("http://" + useIpPort + "/C32ReplyServiceSpace");
                    // A malformed url makes new Uri throw here, which the outer catch reports as
                    // an open failure.
                    EndpointAddress endPt = new EndpointAddress(new Uri(url));
                    channelFactory.Open();

                    channel = channelFactory.CreateChannel(endPt);

                    // The scope makes OperationContext.Current refer to this channel, so the
                    // headers set inside it apply to the RetrieveDocument call. That call must
                    // therefore stay inside the using block.
                    using (OperationContextScope opScope = new OperationContextScope(channel as IContextChannel))
                    {
                        OperationContext.Current.OutgoingMessageHeaders.ReplyTo = rep;
                        // The docId goes out as the MessageId header. UniqueId takes any non-empty
                        // string, not only one in GUID form.
                        OperationContext.Current.OutgoingMessageHeaders.MessageId = new UniqueId(docId);

                        try
                        {
                            RetrieveDocument retrieveDocumentRequest = new RetrieveDocument(patientId);
                            // The call's return value is not used; this method returns nothing.
                            channel.RetrieveDocument(retrieveDocumentRequest);
                        }
                        catch (FaultException ex)
                        {
                            // Faults that WCF maps to FaultException arrive here. Other failures
                            // fall to the next catch, which pulls the fault text out of the raw
                            // message.
                            MessageBox.Show(string.Format("Reason:{0}. Message: {1}.", ex.Reason, ex.Message),
                                                          "GARRALIN C32 Web Service Fault Exception for " + url,
                                                          MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        catch (Exception ex)
                        {
                            // Becomes true once the parsed fault has been shown, and that
                            // suppresses the generic box at the end.
                            bool showStandardMsg = false;

                            // Only messages that contain a raw SOAP envelope are parsed for
                            // faultcode and faultstring.
                            if (0 <= ex.Message.IndexOf("SOAP-ENV"))
                            {
                                string faultCode = String.Empty, faultMsg = String.Empty;
                                int adjIdx0, startIdx, endIdx;

                                // process the encapsulated fault message
                                adjIdx0 = ex.Message.IndexOf("<faultcode>");
                                if (adjIdx0 > -1)
                                {
                                    adjIdx0 += "<faultcode>".Length;
                                    // Scans up to the next "</" and moves startIdx past each ':'
                                    // so a namespace prefix is dropped. For example
                                    // "<faultcode>SOAP-ENV:Server</faultcode>" yields "Server".
                                    for (startIdx = endIdx = adjIdx0; endIdx < ex.Message.Length && (ex.Message.Substring(endIdx, 2).CompareTo("</") != 0); endIdx++)
                                    {
                                        if (ex.Message[endIdx] == ':')
                                            startIdx = endIdx + 1;
                                    }
                                    // Needs a non-empty value that ends at '<'; otherwise
                                    // faultCode stays empty.
                                    if (startIdx < endIdx && ex.Message[endIdx] == '<')
                                        faultCode = ex.Message.Substring(startIdx, endIdx - startIdx);
                                }
                                adjIdx0 = ex.Message.IndexOf("<faultstring>");
                                if (adjIdx0 > -1)
                                {
                                    adjIdx0 += "<faultstring>".Length;
                                    // Same scan for the fault string, so any text up to its last
                                    // ':' is dropped as well: "Error: timeout" gives " timeout".
                                    for (startIdx = endIdx = adjIdx0; endIdx < ex.Message.Length && (ex.Message.Substring(endIdx, 2).CompareTo("</") != 0); endIdx++)
                                    {
                                        if (ex.Message[endIdx] == ':')
                                            startIdx = endIdx + 1;
                                    }
                                    if (startIdx < endIdx && ex.Message[endIdx] == '<')
                                        faultMsg = ex.Message.Substring(startIdx, endIdx - startIdx);
                                }
                                // Both parts must be found. If either is missing, the generic
                                // exception box is shown instead.
                                if (faultCode != String.Empty && faultMsg != String.Empty)
                                {
                                    MessageBox.Show(string.Format("The one-operation returned a fault message with code: {0}. The reason for the fault was '{1}'. Please contact Support for more assistance.", faultCode, faultMsg),
                                                                  "GARRALIN C32 Web Service Fault Exception for " + url,
                                                                  MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    showStandardMsg = true;
                                }
                            }
                            if (!showStandardMsg)
                                ShowExceptionError(ex, "GARRALIN C32 Web Service Exception for " + url);
                        }
                    }
                }
                catch (Exception x)
                {
                    // Reached when creating or opening the factory, building an address, creating
                    // the channel or entering the scope throws.
                    ShowExceptionError(x, "GARRALIN C32 Web Service Open failed for " + url);
                }
                finally
                {
                    // channelFactory is still null only if the ChannelFactory constructor itself
                    // threw.
                    if (channelFactory != null)
                    {
                        CloseOrAbort(channelFactory);     // Close or Abort disposes it; under Mono a second close (Dispose) throws
                    }
                }
            }

            public void RequestCommunicationFaultHandler(object sender, EventArgs e)
            {
                MessageBox.Show("Communication fault: sender="+sender.GetType()+" Event type="+e.GetType()+".",
                                "C32 Service Fault",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            /// <summary>
            /// Log ShowDocument-event information. 
            /// </summary>
            public void ShowDocumentAccess(LogDocumentAccess docInfo)
            {
                // EHR implementation is N/A
            }

            /// <summary>
            /// Adds the inner exception's message when there is one.
            /// </summary>
            private void ShowExceptionError(Exception ex, string title)
            {
                MessageBox.Show(ex.Message +
                               ((ex.InnerException != null && ex.InnerException.Message != null) ?
                                " InnerException: " + ex.InnerException.Message : ""),
                                title,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            private void ShowGeneralError(string content, string title)
            {
                MessageBox.Show(content,
                                title,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        #endregion
    }
}
