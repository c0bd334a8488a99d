/*
 * Talks to the OV document repository service over a BasicHttpBinding and turns a retrieved C32
 * document into encrypted files on disk. Every operation follows the same pattern: build a new
 * channel factory and channel into the shared fields, log in with a token fetched through the
 * session's RPC, make one service call, then close or abort both. RetrieveDocuments must run
 * first, because it stores in localUrl the address that every other operation reads.
 * RetrieveDocumentForPatient is asynchronous; its callback decompresses and normalizes the XML,
 * writes three DES-encrypted files and raises a C32Data or C32Error event on the shared static
 * session.
 */
using System;
using System.Collections.Generic;

using System.Linq;
using System.Text;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml;


using CIA_CSS;
using SelmeLin.BEHCVC32Client;
using Exception = System.Exception;



using Compression = System.IO.Compression;
using File = System.IO.File;
using System.IO;
using System.Security.Cryptography;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Security.Principal;


namespace SelmeLin
{
    public partial class BRIRITOR32Traffic
    {
        #region OV_TrafficHandler
        internal class OV_TrafficHandler : ITrafficHandler, IDisposable
        {
            /// <summary>
            /// Pairs the text of an XML entity with the character it stands for.
            /// </summary>
            private struct EntityRef
            {
                public string entity;
                public string equivalent;

                public EntityRef(string e, string v)
                {
                    entity = e;
                    equivalent = v;
                }
            }

            bool escape_xml = false;
            /// <summary>
            /// Both options go into every GetDocumentById request. ProcessC32Information also
            /// checks compression_option to decide whether the returned bytes must be gunzipped.
            /// </summary>
            CompressionOption compression_option = CompressionOption.GZIP;

            BasicHttpBinding binding;
            CIA_CSS.ICSS_Session gSession;
            /// <summary>
            /// proxy and channelFactory are overwritten by every operation, so overlapping calls on
            /// one handler share these fields. For that reason the asynchronous retrieval keeps its
            /// own copies of them.
            /// </summary>
            DocumentRepositoryServiceChannel proxy;
            // Added for .NET version change
            IChannelFactory<DocumentRepositoryServiceChannel> channelFactory;

            /// <summary>
            /// Set only by RetrieveDocuments. Every other operation reads it to build its endpoint.
            /// </summary>
            string localUrl;
            string pgmDirectory;

            /// <summary>
            /// If these pairs are applied in order, keeping "&amp;amp;" last means "&amp;amp;lt;"
            /// becomes "&amp;lt;" and not "&lt;".
            /// </summary>
            private List<EntityRef> entityList = new List<EntityRef>
            { 
                new EntityRef("&lt;", "<"),
                new EntityRef("&gt;", ">"),
                new EntityRef("&quot;", "\""),
                new EntityRef("&apos;", "'"),
                new EntityRef("&amp;", "&")     // must be last
            };
 
            internal OV_TrafficHandler(string port, ICSS_Session gSess)
            {
                gSession = gSess;

                binding = new BasicHttpBinding();
                binding.Name = "binding1";
                binding.HostNameComparisonMode = HostNameComparisonMode.StrongWildcard;
                binding.Security.Mode = BasicHttpSecurityMode.None;		// other choices None, Transport, Message, TransportWithMessageCredential, TransportCredentialOnly 
                // The sizes are copied from the outer static maxReceivedMessageSize when the
                // handler is constructed. Later changes through MaxRceivedMessageSize affect only
                // handlers built afterwards.
                binding.MaxReceivedMessageSize = maxReceivedMessageSize;
                binding.MaxBufferPoolSize = maxReceivedMessageSize;
                // MaxBufferSize is an int, so the long is cast; the default 1048576 fits. In
                // buffered mode WCF requires it to equal MaxReceivedMessageSize.
                binding.MaxBufferSize = (int)maxReceivedMessageSize;
                binding.AllowCookies = true;
                binding.UseDefaultWebProxy = true;
		        binding.BypassProxyOnLocal = false;
		        binding.MessageEncoding = WSMessageEncoding.Text;
                binding.TextEncoding = System.Text.Encoding.UTF8;
                binding.TransferMode = TransferMode.Buffered;
                // One minute to open or close, ten minutes for each send and receive.
                binding.CloseTimeout = new TimeSpan(0, 1, 0);
                binding.OpenTimeout = binding.CloseTimeout;
                binding.SendTimeout = new TimeSpan(0, 10, 0);
                binding.ReceiveTimeout = binding.SendTimeout;

                #region XmlReaderQuotas
                // The string quota follows the same size as the message limit, so one large
                // document string is not rejected at read time.
                XmlDictionaryReaderQuotas rq = new XmlDictionaryReaderQuotas();
                rq.MaxDepth = 32;
                rq.MaxStringContentLength = (int)maxReceivedMessageSize;
                // rq.MaxStringContentLength must be greater than RetrieveDoc result string count 
                rq.MaxArrayLength = 16384;
                rq.MaxBytesPerRead = 4096;
                rq.MaxNameTableCharCount = 16384;
                binding.ReaderQuotas = rq;
                #endregion

                // Where is our program base location?
                pgmDirectory = Directory.GetCurrentDirectory();
                // The working directory at construction time, ending in a backslash in either
                // case.
                if (!pgmDirectory.EndsWith("\\"))
                    pgmDirectory += "\\";
            }

            /// <summary>
            /// Only drops references. Each operation already closes its own channel and factory,
            /// and a pending callback holds its own copies of them.
            /// </summary>
            public void Dispose()
            {
                binding = null;
                channelFactory = null;
                proxy = null;
                gSession = null;
            }

            /// <summary>
            /// The factory is created and opened before the try, so an exception there reaches the
            /// caller instead of a message box.
            /// </summary>
            public DocumentInformation[] RetrieveDocuments(string patientId, string url)
            {
                DocumentInformation[] WebResult = null;

                // create the endpoint and channel
                EndpointAddress endpoint = new EndpointAddress(new Uri(url));
                localUrl = url;

                // Added for .NET version change
                channelFactory = new ChannelFactory<DocumentRepositoryServiceChannel>(binding);
                channelFactory.Open();
                proxy = channelFactory.CreateChannel(endpoint);

                try
                {
                    // Open security context for this session
                    LoginWithTokenResponse LoginRsp = proxy.LoginWithToken(new LoginWithTokenRequest(GetFENLEVELSessionToken()));
                    
                    // A false login result skips the document query and leaves the result null.
                    if (LoginRsp.@return)
                    {
                        // get all of the patient's documents
                        GetDocumentsForPatientResponse webrsp = proxy.GetDocumentsForPatient(new GetDocumentsForPatientRequest(patientId));
                        WebResult = webrsp.@return;
                    }
                }
                catch (Exception x)
                {
                    ShowExceptionError(x, "Carevue C32 Web Service Exception for " + url);
                }
                finally
                {
                    // Terminate the session - added for .NET version change
                    CloseOrAbort(proxy);
                    CloseOrAbort(channelFactory);
                }
                // Null when login fails or a call throws; otherwise the array the service
                // returned.
                return WebResult;
            }

            /// <summary>
            /// Generate the C32 document for the patient in both CCR and CCD family of formats for the time period defined by the involved parameters.
            /// </summary>
            public DocumentInformation GenerateInternalDocumentForPatient(string patientId, DateTime from, DateTime to)
            {
                DocumentInformation WebResult = null;

                // localUrl must already have been set by RetrieveDocuments. Otherwise new
                // Uri(null) throws here, outside the try, and the exception reaches the caller.
                EndpointAddress endpoint = new EndpointAddress(new Uri(localUrl));

                channelFactory = new ChannelFactory<DocumentRepositoryServiceChannel>(binding);
                channelFactory.Open();
                proxy = channelFactory.CreateChannel(endpoint);

                try
                {
                    LoginWithTokenResponse LoginRsp = proxy.LoginWithToken(new LoginWithTokenRequest(GetFENLEVELSessionToken()));
                    // The inner try separates failures of the document call from failures of the
                    // login, so each is reported under its own title.
                    if (LoginRsp.@return)
                    {
                        try
                        {
                            // generate 
                            GenerateInternalDocumentResponse webrsp = proxy.GenerateInternalDocument(new GenerateInternalDocumentRequest(patientId, from, to));
                            WebResult = webrsp.@return;
                        }
                        catch (Exception x)
                        {
                            ShowExceptionError(x, "Carevue C32 Web Document Request Exception for " + localUrl);
                        }
                    }
                }
                catch (Exception x)
                {
                    ShowExceptionError(x, "Carevue C32 Web Service Exception for " + localUrl);
                }
                // Runs after either outcome, since both catches swallow the exception.
                CloseOrAbort(proxy);
                CloseOrAbort(channelFactory);
                return WebResult;
            }

            /// <summary>
            /// Generate the full C32 document for the patient in both CCR and CCD family of formats for the complete patient history.
            /// </summary>
            /// The complete history is strictly up to whatever default has been established at the target location.
            /// Please add your own end time date if a specific date range if desired.
            public DocumentInformation GenerateFullDocumentForPatient(string patientId)
            {
                DocumentInformation WebResult = null;

                // Same open, login, call and close sequence as GenerateInternalDocumentForPatient.
                // Only the request differs, and it carries no date range.
                EndpointAddress endpoint = new EndpointAddress(new Uri(localUrl));

                // Added for .NET version change
                channelFactory = new ChannelFactory<DocumentRepositoryServiceChannel>(binding);
                channelFactory.Open();
                proxy = channelFactory.CreateChannel(endpoint);

                try
                {
                    LoginWithTokenResponse LoginRsp = proxy.LoginWithToken(new LoginWithTokenRequest(GetFENLEVELSessionToken()));
                    if (LoginRsp.@return)
                    {
                        try
                        {
                            // generate 
                            GenerateFullDocumentResponse webrsp = proxy.GenerateFullDocument(new GenerateFullDocumentRequest(patientId));
                            WebResult = webrsp.@return;
                        }
                        catch (Exception x)
                        {
                            ShowExceptionError(x, "Carevue C32 Web Document Request Exception for " + localUrl);
                        }
                    }
                }
                catch (Exception x)
                {
                    ShowExceptionError(x, "Carevue C32 Web Service Exception for " + localUrl);
                }
                CloseOrAbort(proxy);
                CloseOrAbort(channelFactory);
                return WebResult;
            }

            /// <summary>
            /// Asynchronously retrieve a document from the target entity and perform the encryption.
            /// </summary>
            public void RetrieveDocumentForPatient(string docId, string patientId, DocumentType docType)
            {
                EndpointAddress endpoint = new EndpointAddress(new Uri(localUrl));

                channelFactory = new ChannelFactory<DocumentRepositoryServiceChannel>(binding);
                channelFactory.Open();
                proxy = channelFactory.CreateChannel(endpoint);
                // the callback ends and closes this request's own channel and factory, which a later call replaces in the fields
                DocumentRepositoryServiceChannel docProxy = proxy;
                IChannelFactory<DocumentRepositoryServiceChannel> docFactory = channelFactory;
                // Set only after BeginGetDocumentById returns, at which point closing docProxy and
                // docFactory becomes the callback's job.
                bool requested = false;

                try
                {
                    LoginWithTokenResponse LoginRsp = proxy.LoginWithToken(new LoginWithTokenRequest(GetFENLEVELSessionToken()));
                    if (LoginRsp.@return)
                    {
                        try
                        {
                            // generate 
                            proxy.BeginGetDocumentById(new GetDocumentByIdRequest(docId, compression_option, escape_xml),
                                                       new AsyncCallback(r => this.ProcessC32Information(r, docProxy, docFactory, docType)), docId);
                            requested = true;
                        }
                        catch (Exception x)
                        {
                            ShowExceptionError(x, "Carevue C32 Web Document Request Exception for " + localUrl);
                        }
                    }
                }
                catch (Exception x)
                {
                    ShowExceptionError(x, "Carevue C32 Web Service Exception for " + localUrl);
                }
                if (!requested)     // no callback will close them
                {
                    CloseOrAbort(docProxy);
                    CloseOrAbort(docFactory);
                }
            }

            /// <summary>
            /// Process the received C32 data of the request made on proxy, from channelFactory, for docTypeRequested.
            /// </summary>
            private void ProcessC32Information(IAsyncResult result, DocumentRepositoryServiceChannel proxy,
                                               IChannelFactory<DocumentRepositoryServiceChannel> channelFactory, DocumentType docTypeRequested)
            {
                // The AsyncState given to BeginGetDocumentById.
                string docId = (string)result.AsyncState;
                // Holds the label of the stage that failed, used as the prefix of the final error
                // box.
                string err = string.Empty;
                FileStream fp = null;
                DESCryptoServiceProvider des = null;
                ICryptoTransform encryptor = null;
                CryptoStream cs = null;
                MemoryStream ms = null;
                XslCompiledTransform transform = null;
                XPathDocument xpathDoc = null;

                try
                {
                    // EndGetDocumentById must be called on the channel that began the call. That
                    // is why the captured proxy is passed in instead of reading the field, which a
                    // later operation may have replaced.
                    GetDocumentByIdResponse rsp = proxy.EndGetDocumentById(result);

                    // A null response skips all file work and fires no event, but the channel and
                    // factory are still closed at the end.
                    if (null != rsp)
                    {
                        // The processing instruction names the CCR or CCD stylesheet file;
                        // sheetType is the matching compiled stylesheet used for the HTML
                        // transform.
                        string stylesheetLine = (DocumentType.CCR == docTypeRequested) ? "<?xml-stylesheet type=\"text/xsl\" href=\"CCR-FENLEVEL.xsl\"?>" :
                                                                                         "<?xml-stylesheet type=\"text/xsl\" href=\"CCD.xsl\"?>";
                        Type sheetType = (DocumentType.CCR == docTypeRequested) ? typeof(BRIRITOR32Transform.CV_CCRStyleSheet) : typeof(BRIRITOR32Transform.CV_CCDStyleSheet);
                        // The bytes are gunzipped only when GZIP was requested; otherwise they are
                        // read as UTF-8.
                        StringBuilder sb = new StringBuilder((CompressionOption.GZIP == compression_option) ? Gunzip(rsp.@return) : Encoding.UTF8.GetString(rsp.@return));
                        string detailString = sb.ToString().Trim();

                        // Drops anything before the first '<', so "xx<a/>" becomes "<a/>". If
                        // there is no '<', the string becomes empty.
                        int firstRealIdx = 0;
                        while ((firstRealIdx < detailString.Length) && (detailString[firstRealIdx] != '<'))
                        {
                            firstRealIdx++;
                        }
                        if (firstRealIdx != 0)
                        {
                            detailString = detailString.Substring(firstRealIdx);
                            sb = new StringBuilder(detailString);
                        }

                        int idx;
                        // With a declaration at the start, the stylesheet line goes right after
                        // its first '>': "<?xml version="1.0"?><r/>" becomes "<?xml
                        // version="1.0"?><?xml-stylesheet ...?><r/>". A stylesheet line already
                        // present is left alone.
                        if (0 == detailString.IndexOf("<?xml version="))
                        {
                            idx = detailString.IndexOf('>');
                            if (-1 == detailString.IndexOf("<?xml-stylesheet "))
                                sb.Insert(idx + 1, stylesheetLine);
                        }
                        else
                        {
                            // Without a leading declaration, the stylesheet line is inserted at 0
                            // first and the declaration at 0 second, so the declaration ends up in
                            // front of it.
                            if (-1 == detailString.IndexOf("<?xml-stylesheet "))
                                sb.Insert(0, stylesheetLine);
                            if (-1 == detailString.IndexOf("<?xml version="))
                                sb.Insert(0, "<?xml version=\"1.0\" encoding=\"UTF-8\" ?>");
                        }

                        // These UTF-8 bytes are both the plaintext of the .xml file and the input
                        // to both transforms.
                        byte[] content = Encoding.UTF8.GetBytes(sb.ToString());

                        // DES Encrypt the original .xml file
                        des = new DESCryptoServiceProvider();
                        try
                        {
                            // Splits docId into a key part of (length+1)/2 characters and the rest
                            // as IV, each capped at 8 and padded with '*' to 8 ASCII bytes. For
                            // "12345": lftIdx is 3, key "123*****", rgtCnt 2, IV "45******". For a
                            // 20-character id only characters 0–7 and 8–15 are used.
                            int lftIdx = (docId.Length + 1) >> 1;
                            if (8 < lftIdx)
                                lftIdx = 8;
                            int rgtCnt = docId.Length - lftIdx;
                            if (8 < rgtCnt)
                                rgtCnt = 8;

                            des.Key = Encoding.ASCII.GetBytes(docId.Substring(0, lftIdx).PadRight(8, '*')); // pw must be 8 chrs requires
                            des.IV  = Encoding.ASCII.GetBytes(docId.Substring(lftIdx, rgtCnt).PadRight(8, '*'));
                            // Copied out because des is disposed after the first transform, while
                            // the .html and _Xml- files still need the same key and IV.
                            byte[] desKey = des.Key, desIV = des.IV;     // each file gets its own encryptor from these

                            encryptor = des.CreateEncryptor();
                            try
                            {
                                // Encrypt, then write out un-displayable XML
                                try
                                {
                                    // Files go to C:\c32, named S<SessionID>_<docId> from the
                                    // outer static session. The directory must exist or FileStream
                                    // throws, and FileMode.Create overwrites an earlier file with
                                    // the same name.
                                    fp = new FileStream(@"C:\c32\S" + BRIRITOR32Traffic.gSession.SessionID.ToString() + "_" + docId + ".xml", FileMode.Create, FileAccess.Write);
                                    cs = new CryptoStream(fp, encryptor, CryptoStreamMode.Write);
                                    cs.Write(content, 0, content.Length);
                                }
                                catch (Exception x)
                                {
                                    // Each stage stores its label in err and rethrows to the
                                    // enclosing handlers.
                                    err = "Carevue C32Service Encryption for .XML Exception";
                                    throw;
                                }
                                finally
                                {
                                    if (cs != null)
                                    {
                                        // Closing the CryptoStream writes the final padded block,
                                        // so it has to happen before the file stream is closed.
                                        cs.Close();
                                        cs.Clear();
                                        cs.Dispose();
                                        cs = null;
                                    }
                                    if (fp != null)
                                    {
                                        fp.Close();
                                        fp.Dispose();
                                        fp = null;
                                    }
                                }

                                // build an XPath object out of the original (un-displayable) XML document on which we do 2 transformations
                                MemoryStream inStream = null;
                                try
                                {
                                    // The unencrypted content is parsed once into xpathDoc, and
                                    // both transforms reuse it.
                                    inStream = new MemoryStream(content);
                                    xpathDoc = new XPathDocument(inStream);
                                    transform = new XslCompiledTransform(true);
                                    // Loads a stylesheet compiled into a type, chosen above from
                                    // the document type.
                                    transform.Load(sheetType);
                                    ms = new MemoryStream();
                                    transform.Transform(xpathDoc, null, ms);
                                }
                                catch (Exception x)
                                {
                                    err = "Carevue C32Service Transformation for .HTML Exception";
                                    throw;
                                }
                                finally
                                {
                                    if (inStream != null)
                                    {
                                        inStream.Close();
                                        inStream.Dispose();
                                    }
                                    if (des != null)
                                    {
                                        des.Clear(); // .Clear() has the same affect as .Dispose()
                                        des.Dispose();
                                    }
                                }

                                // Encrypt, then write display .HTML file
                                try
                                {
                                    ms.Position = 0;  // jump to the beginning of memory stream

                                    content = new byte[ms.Length];
                                    // One Read is enough, because a MemoryStream returns all
                                    // remaining bytes up to the count requested.
                                    ms.Read(content, 0, (int)ms.Length);
     
                                    fp = new FileStream(@"C:\c32\S" + BRIRITOR32Traffic.gSession.SessionID.ToString() + "_" + docId + ".html", FileMode.Create, FileAccess.Write);
                                    encryptor.Dispose();
                                    // A new encryptor for this file, built from the saved desKey
                                    // and desIV because des has already been disposed.
                                    encryptor = new DESCryptoServiceProvider().CreateEncryptor(desKey, desIV);
                                    cs = new CryptoStream(fp, encryptor, CryptoStreamMode.Write);
                                    cs.Write(content, 0, content.Length);
                                }
                                catch (Exception x)
                                {
                                    err = "Carevue C32Service Encryption for .html Exception";
                                    throw;
                                }
                                finally
                                {
                                    if (ms != null)
                                    {
                                        ms.Close();
                                        ms.Dispose();
                                    }
                                    if (cs != null)
                                    {
                                        cs.Close();
                                        cs.Clear();
                                        cs.Dispose();
                                        cs = null;
                                    }
                                    if (fp != null)
                                    {
                                        fp.Close();
                                        fp.Dispose();
                                        fp = null;
                                    }
                                }

                                // build to .XML 
                                try
                                {
                                    // A second transform of the same xpathDoc, using the XML
                                    // stylesheet. Its output is saved with an _Xml- prefix and an
                                    // .html extension.
                                    transform = new XslCompiledTransform(true);
                                    transform.Load(typeof(BRIRITOR32Transform.XMLStyleSheet));
                                    ms = new MemoryStream();
                                    transform.Transform(xpathDoc, null, ms);
                                }
                                catch (Exception x)
                                {
                                    err = "Carevue C32Service Transformation for displayable .xml Exception";
                                    if (ms != null)
                                    {
                                        ms.Close();
                                        ms.Dispose();
                                        ms = null;
                                    }
                                    throw;
                                }
                                finally
                                {
                                    if (transform != null)
                                    {
                                        transform = null;
                                    }
                                }

                                // Encrypt, then write out the displayable .XML
                                try
                                {
                                    ms.Position = 0;  // jump to the beginning of memory stream

                                    content = new byte[ms.Length];
                                    ms.Read(content, 0, (int)ms.Length);

                                    fp = new FileStream(@"C:\c32\S" + BRIRITOR32Traffic.gSession.SessionID.ToString() + "_Xml-" + docId + ".html", FileMode.Create, FileAccess.Write);
                                    encryptor.Dispose();
                                    encryptor = new DESCryptoServiceProvider().CreateEncryptor(desKey, desIV);
                                    cs = new CryptoStream(fp, encryptor, CryptoStreamMode.Write);
                                    cs.Write(content, 0, content.Length);
                                }
                                catch (Exception x)
                                {
                                    err = "Carevue C32Service Encryption for displayable .xml Exception";
                                    throw;
                                }
                                finally
                                {
                                    if (ms != null)
                                    {
                                        ms.Close();
                                        ms.Dispose();
                                        ms = null;
                                    }
                                    if (cs != null)
                                    {
                                        cs.Close();
                                        cs.Clear();
                                        cs.Dispose();
                                        cs = null;
                                    }
                                    if (fp != null)
                                    {
                                        fp.Close();
                                        fp.Dispose();
                                        fp = null;
                                    }
                                }
                            }
                            catch (Exception x)
                            {
                                // This catch and the one around it both rewrite err before
                                // rethrowing, so the text shown at the end comes from these two
                                // lines.
                                err = "Carevue C32Service transformation general exception";
                                throw;
                            }
                            finally
                            {
                                // Dispose of the unmanaged memory used by this
                                // instance of the encryptor and decryptor classes
                                xpathDoc = null;
                                content = null;
                                // Disposes whichever encryptor was created last, whatever stage
                                // the work stopped at.
                                encryptor.Dispose();
                            }
                        }
                        catch (Exception x)
                        {
                            err = "Carevue C32Service transformation general exception " + err;
                            throw;
                        }
                        finally
                        {
                            if (des != null)
                            {
                                des.Clear();
                                des.Dispose();
                                des = null;
                            }
                        }
                        // Success. Inform CIA_CSS session to display the documents.
                        BRIRITOR32Traffic.gSession.EventFireLocal("C32Data", docId + "^" + docId);
                    }
                }
                catch (Exception x)
                {
                    // Any failure from EndGetDocumentById through the last file ends here. A box
                    // shows err with the messages, then the session gets a C32Error event.
                    MessageBox.Show(string.Format(err+" Exception: {0} Inner exception: {1}.",
                                                   x.Message,
                                                   ((null != x.InnerException) && (!string.IsNullOrEmpty(x.InnerException.Message))) ? x.InnerException.Message : ""),
                                                  "CCD/CCR Web Service",
                                                  MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The error payload joins docId, -1 and the message with '^'; the success
                    // event above sends docId^docId.
                    BRIRITOR32Traffic.gSession.EventFireLocal("C32Error", docId + "^-1^" + x.Message);
                }
                // Terminate the security context for this session - added for .NET version change
                CloseOrAbort(proxy);
                // The proxy and factory are closed whether the response was processed, was null or
                // failed.
                CloseOrAbort(channelFactory);
          }

            /// <summary>
            /// Reads the decompressed data in 4096-byte chunks until Read returns 0, then decodes
            /// all of it as UTF-8. Input that is not gzip makes GZipStream throw, which ends in the
            /// C32Error path.
            /// </summary>
            private string Gunzip(byte[] gzip)
            {
                using (Compression.GZipStream stream = new Compression.GZipStream(new MemoryStream(gzip), Compression.CompressionMode.Decompress))
                {
                    const int size = 4096;
                    byte[] buffer = new byte[size];
                    using (MemoryStream memory = new MemoryStream())
                    {
                        int count = 0;
                        do
                        {
                            count = stream.Read(buffer, 0, size);
                            if (count > 0)
                            {
                                memory.Write(buffer, 0, count);
                            }
                        }
                        while (count > 0);
                        return Encoding.UTF8.GetString(memory.ToArray());
                    }
                }
            }

            /// <summary>
            /// Log ShowDocument-event information. 
            /// </summary>
            public void ShowDocumentAccess(LogDocumentAccess docInfo)
            {
                // Same open, login, call and close sequence as the other operations. Nothing is
                // returned, and failures only show a box.
                EndpointAddress endpoint = new EndpointAddress(new Uri(localUrl));

                // Added for .NET version change
                channelFactory = new ChannelFactory<DocumentRepositoryServiceChannel>(binding);
                channelFactory.Open();
                proxy = channelFactory.CreateChannel(endpoint);

                try
                {
                    // Open security context for this session
                    LoginWithTokenResponse LoginRsp = proxy.LoginWithToken(new LoginWithTokenRequest(GetFENLEVELSessionToken()));
                    if (LoginRsp.@return)
                    {
                        try
                        {
                            // log it
                            proxy.LogDocumentAccess(docInfo);
                        }
                        catch (Exception x)
                        {
                            ShowExceptionError(x, "Carevue C32 Log Document Access Exception for " + localUrl);
                        }
                    }
                }
                catch (Exception x)
                {
                    ShowExceptionError(x, "C32 Log Document Access Exception for " + localUrl);
                }
                // Terminate the security context for this session - added for .NET version change
                CloseOrAbort(proxy);
                CloseOrAbort(channelFactory);
            }

            /// <summary>
            /// Save an uploaded document.
            /// </summary>
            public DocumentInformation SaveExternalDocument(string patientId, DocumentType docType, DateTime beginDate, DateTime endDate, byte[] doccontent)
            {
                DocumentInformation WebResult = null;

                EndpointAddress endpoint = new EndpointAddress(new Uri(localUrl));

                // Added for .NET version change
                channelFactory = new ChannelFactory<DocumentRepositoryServiceChannel>(binding);
                channelFactory.Open();
                proxy = channelFactory.CreateChannel(endpoint);

                try
                {
                    // The token comes from GetFENLEVELSessionToken. If it could not be fetched, an
                    // empty string is sent, and the save runs only if the login still returns
                    // true.
                    LoginWithTokenResponse LoginRsp = proxy.LoginWithToken(new LoginWithTokenRequest(GetFENLEVELSessionToken()));
                    if (LoginRsp.@return)
                    {
                        try
                        {
                            // need to reduce the domain\user down to just user name
                            string newNote = WindowsIdentity.GetCurrent().Name;
                            // Keeps only what follows the first backslash: "DOMAIN\name" gives
                            // "name". A name without a backslash is used as it is.
                            if (0 <= newNote.IndexOf('\\'))
                            {
                                newNote = newNote.Substring(newNote.IndexOf('\\') + 1);
                            }
                            // generate 
                            SaveExternalDocumentResponse webrsp = proxy.SaveExternalDocument(new SaveExternalDocumentRequest(patientId, ("Uploaded by " + newNote), docType, beginDate, endDate, doccontent));
                            WebResult = webrsp.@return;
                        }
                        catch (Exception x)
                        {
                            ShowExceptionError(x, "Carevue C32 Save Document Exception for " + localUrl);
                        }
                    }
                }
                catch (Exception x)
                {
                    ShowExceptionError(x, "C32 Save Document Exception for " + localUrl);
                }
                CloseOrAbort(proxy);
                CloseOrAbort(channelFactory);
                return WebResult;
            }

            /// <summary>
            /// Get the target entity's XUS-encrypted token
            /// </summary>
            public string GetFENLEVELSessionToken()
            {
                // Both failure paths show a box and return an empty string. Callers still send it
                // to LoginWithToken and go on only if the login returns true.
                try
                {
                    // Uses this handler's session reference, which Dispose clears; the
                    // asynchronous callback uses the outer static session instead.
                    if (null != gSession)
                        return gSession.CallRPCStr("XUS GET TOKEN", null);
                    else
                    {
                        ShowGeneralError("Session context is null", "Carevue Get Token Exception");
                        return "";
                    }
                }
                catch (Exception x)
                {
                    ShowExceptionError(x, "Carevue Get Token Exception");
                    return "";
                }
            }

            /// <summary>
            /// Shows the message, plus the inner exception's message when there is one.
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
