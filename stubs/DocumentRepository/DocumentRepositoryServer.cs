// Stand-in for the OV and EHR document servers (not available here). Keeps its documents in memory while it runs.
// OV: a SOAP 1.1 service (BasicHttpBinding) at http://<ipPort>/DocumentRepository.
// EHR: the one-way RetrieveDocument at http://<ipPort>/C32DocumentRepository/, taken on a plain HttpListener because
// Mono's service side can't read the MTOM body that Mono's client sends.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using SelmeLin.BEHCVC32Client;

namespace DocumentRepository
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class DocumentRepositoryServer : IDocumentRepositoryServer, IDisposable
    {
        static readonly XNamespace hl7 = "urn:hl7-org:v3";

        readonly Dictionary<string, DocumentInformation> documents = new Dictionary<string, DocumentInformation>();
        readonly Dictionary<string, byte[]> contents = new Dictionary<string, byte[]>();
        readonly ServiceHost host;
        readonly HttpListener ehrListener = new HttpListener();

        /// <summary>Every LogDocumentAccess received, in order.</summary>
        public readonly List<LogDocumentAccess> AccessLog = new List<LogDocumentAccess>();

        /// <summary>Every EHR RetrieveDocument received: PatientID, MessageID and ReplyTo.</summary>
        public readonly List<string[]> EhrRequests = new List<string[]>();

        public string OvUrl { get; private set; }
        public string EhrUrl { get; private set; }

        /// <summary>Starts both services on the loopback address ipPort ("127.0.0.1:nnnn").</summary>
        public DocumentRepositoryServer(string ipPort)
        {
            OvUrl = "http://" + ipPort + "/DocumentRepository";
            EhrUrl = "http://" + ipPort + "/C32DocumentRepository/";
            host = new ServiceHost(this, new Uri(OvUrl));
            host.AddServiceEndpoint(typeof(IDocumentRepositoryServer), new BasicHttpBinding { MaxReceivedMessageSize = 1048576L, HostNameComparisonMode = HostNameComparisonMode.Exact }, "");
            host.Open();
            ehrListener.Prefixes.Add(EhrUrl);
            ehrListener.Start();
            ehrListener.BeginGetContext(OnEhrRequest, null);
        }

        static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("Usage: mono DocumentRepository.exe <loopback ip:port>, e.g. 127.0.0.1:57772");
                return 2;
            }
            DocumentRepositoryServer server = new DocumentRepositoryServer(args[0]);
            Console.WriteLine("OV  service: " + server.OvUrl);
            Console.WriteLine("EHR service: " + server.EhrUrl);
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            return 0;
        }

        public void Dispose()
        {
            ehrListener.Close();
            host.Close();
        }

        public LoginWithTokenResponse LoginWithToken(LoginWithTokenRequest request)
        {
            return new LoginWithTokenResponse(!string.IsNullOrEmpty(request.token));
        }

        public GetDocumentsForPatientResponse GetDocumentsForPatient(GetDocumentsForPatientRequest request)
        {
            lock (documents)
                return new GetDocumentsForPatientResponse(documents.Values.Where(d => d.DFN == request.patientId).ToArray());
        }

        public GetDocumentByIdResponse GetDocumentById(GetDocumentByIdRequest request)
        {
            byte[] content;
            lock (documents)
                if (!contents.TryGetValue(request.docId ?? "", out content))
                    throw new FaultException("No document with id " + request.docId);
            if (request.compression == CompressionOption.GZIP)
            {
                MemoryStream ms = new MemoryStream();
                using (GZipStream zip = new GZipStream(ms, CompressionMode.Compress))
                    zip.Write(content, 0, content.Length);
                content = ms.ToArray();
            }
            return new GetDocumentByIdResponse(content);
        }

        public GenerateFullDocumentResponse GenerateFullDocument(GenerateFullDocumentRequest request)
        {
            XElement section = Section("History", "The complete history of patient " + request.patientId + ".");
            return new GenerateFullDocumentResponse(Keep(request.patientId, "Full history", DocumentClassificationType.FULL, DocumentType.CCD,
                                                          BuildCcd(request.patientId, section), null));
        }

        public GenerateInternalDocumentResponse GenerateInternalDocument(GenerateInternalDocumentRequest request)
        {
            string range = request.from.ToShortDateString() + " - " + request.to.ToShortDateString();
            XElement section = Section("Period", "Encounters of patient " + request.patientId + " from " + range + ".");
            return new GenerateInternalDocumentResponse(Keep(request.patientId, "Internal " + range, DocumentClassificationType.INTERNAL, DocumentType.CCD,
                                                              BuildCcd(request.patientId, section), range));
        }

        public SaveExternalDocumentResponse SaveExternalDocument(SaveExternalDocumentRequest request)
        {
            return new SaveExternalDocumentResponse(Keep(request.patientId, request.note, DocumentClassificationType.EXTERNAL, request.docType,
                                                          request.content, null));
        }

        public void LogDocumentAccess(LogDocumentAccess request)
        {
            lock (AccessLog)
                AccessLog.Add(request);
            Console.WriteLine("LogDocumentAccess: document {0}, patient {1}, destination {2}, format {3}",
                              request.DocumentId, request.DFN, request.DocumentDestination, request.DocumentFormat);
        }

        static XElement Section(string title, string text)
        {
            return new XElement(hl7 + "component", new XElement(hl7 + "section", new XElement(hl7 + "title", title), new XElement(hl7 + "text", text)));
        }

        static byte[] BuildCcd(string patientId, XElement section)
        {
            XDocument ccd = new XDocument(new XDeclaration("1.0", "UTF-8", null),
                new XElement(hl7 + "ClinicalDocument",
                    new XElement(hl7 + "title", "Continuity of Care Document"),
                    new XElement(hl7 + "effectiveTime", new XAttribute("value", DateTime.Now.ToString("yyyyMMddHHmmss"))),
                    new XElement(hl7 + "recordTarget", new XElement(hl7 + "patientRole", new XElement(hl7 + "id", new XAttribute("extension", patientId)))),
                    new XElement(hl7 + "component", new XElement(hl7 + "structuredBody",
                        Section("Patient", "Patient " + patientId + ", document made " + DateTime.Now + "."), section))));
            return Encoding.UTF8.GetBytes(ccd.Declaration + Environment.NewLine + ccd);
        }

        DocumentInformation Keep(string patientId, string description, DocumentClassificationType classification, DocumentType type,
                                 byte[] content, string dateRange)
        {
            content = content ?? new byte[0];
            DocumentInformation info = new DocumentInformation();
            info.DocumentId = Guid.NewGuid().ToString("N");
            info.DFN = patientId;
            info.Description = description;
            info.DocumentClassficiation = classification;
            info.DocumentType = type;
            info.Timestamp = DateTime.Now;
            info.NumberOfPayloadLines = Encoding.UTF8.GetString(content).Split('\n').Length.ToString();
            info.DisplayPayloadSize = (content.Length < 1024) ? content.Length + " B" : (content.Length / 1024.0).ToString("0.0") + " KB";
            info.URL = OvUrl;
            info.DisplayDateRange = dateRange;
            lock (documents)
            {
                documents[info.DocumentId] = info;
                contents[info.DocumentId] = content;
            }
            return info;
        }

        void OnEhrRequest(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = ehrListener.EndGetContext(result);
                ehrListener.BeginGetContext(OnEhrRequest, null);
            }
            catch (ObjectDisposedException)
            {
                return;     // stopped
            }
            catch (HttpListenerException)
            {
                return;
            }
            string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
            // The SOAP envelope, whether the body is the envelope itself or an MTOM (multipart/related) package holding it.
            Match envelope = Regex.Match(body, @"<(\w+:)?Envelope[\s\S]*</(\w+:)?Envelope>");
            try
            {
                XElement soap = XElement.Parse(envelope.Value);
                Func<string, string> find = name => soap.Descendants().Where(e => e.Name.LocalName == name).Select(e => e.Value.Trim()).FirstOrDefault();
                string[] request = { find("PatientID"), find("MessageID"), find("ReplyTo") };
                lock (EhrRequests)
                    EhrRequests.Add(request);
                Console.WriteLine("RetrieveDocument: PatientID {0}, MessageID {1}, ReplyTo {2}", request[0], request[1], request[2]);
                context.Response.StatusCode = 202;
            }
            catch (System.Xml.XmlException)
            {
                context.Response.StatusCode = 400;
            }
            context.Response.Close();
        }
    }
}
