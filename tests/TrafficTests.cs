/*
 * Runs BRIRITOR32Traffic end to end against a DocumentRepositoryServer on a free loopback port,
 * one server shared by every test of the class through ServerFixture. xUnit makes a new
 * TrafficTests for each test, so each test has its own CSS_Session, session id and recorded
 * events. Most tests open an OV traffic by listing first. The view tests wait for the C32Data
 * event, then read back and decrypt the three files written under C:\c32 for the session.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;
using System.Threading;
using CIA_CSS;
using DocumentRepository;
using SelmeLin;
using SelmeLin.BEHCVC32Client;
using Xunit;

// BRIRITOR32Traffic keeps its URL and session in static fields, as the host uses one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public sealed class ServerFixture : IDisposable
{
    public readonly DocumentRepositoryServer Server;

    public ServerFixture()
    {
        // Port 0 lets the system pick a free port, and the listener is stopped so the server can
        // bind that port.
        TcpListener free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        int port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        Server = new DocumentRepositoryServer("127.0.0.1:" + port);
    }

    public void Dispose()
    {
        Server.Dispose();
    }
}

public class TrafficTests : IClassFixture<ServerFixture>
{
    readonly DocumentRepositoryServer server;
    /// <summary>
    /// This session's SessionID names the files a view writes, and its FiredEvents are what Written
    /// polls.
    /// </summary>
    readonly CSS_Session session = new CSS_Session();

    public TrafficTests(ServerFixture fixture)
    {
        server = fixture.Server;
    }

    // As the host does: a traffic on the OV server that has listed the patient's documents, which keeps the URL.
    BRIRITOR32Traffic OpenOV(string patientId)
    {
        BRIRITOR32Traffic traffic = new BRIRITOR32Traffic(session, serverType.OV_Server, "");
        traffic.URL = server.OvUrl;
        traffic.RetrieveDocuments(patientId);
        return traffic;
    }

    [Fact]
    public void OvListGivesThePatientsDocumentsOnly()
    {
        using (BRIRITOR32Traffic traffic = OpenOV("L1"))
        {
            DocumentInformation full = traffic.GenerateFullDocumentForPatient("L1");
            traffic.GenerateFullDocumentForPatient("L2");
            DocumentInformation[] list = traffic.RetrieveDocuments("L1");
            // L2's document exists on the same server but is not listed, so the list is filtered
            // by patient.
            Assert.Equal(new[] { full.DocumentId }, list.Select(d => d.DocumentId));
            // An unknown patient gives an empty array, while a refused login gives null.
            Assert.Empty(traffic.RetrieveDocuments("nobody"));
        }
    }

    [Fact]
    public void OvFullGeneratesABuiltFullDocument()
    {
        using (BRIRITOR32Traffic traffic = OpenOV("F1"))
        {
            DocumentInfoView view = new DocumentInfoView(traffic.GenerateFullDocumentForPatient("F1"));
            Assert.Equal("F1", view.PatientId);
            Assert.Equal("FULL", view.Classification);
            Assert.Equal("CCD", view.DocumentType);
            // "Rebuild" shows the returned FULL document carries a positive payload line count.
            Assert.Equal("Rebuild", view.BuildAction);
        }
    }

    [Fact]
    public void OvInternalGeneratesAnInternalDocumentForThePeriod()
    {
        DateTime from = new DateTime(2026, 1, 1), to = new DateTime(2026, 6, 30);
        using (BRIRITOR32Traffic traffic = OpenOV("I1"))
        {
            DocumentInfoView view = new DocumentInfoView(traffic.GenerateInternalDocumentForPatient("I1", from, to));
            Assert.Equal("INTERNAL", view.Classification);
            // Both dates are formatted with the current culture, so the expected text follows it.
            Assert.Equal(from.ToShortDateString() + " - " + to.ToShortDateString(), view.DateRange);
        }
    }

    [Fact]
    public void OvSaveUploadsAnExternalDocumentNotedWithTheUser()
    {
        string user = WindowsIdentity.GetCurrent().Name;
        using (BRIRITOR32Traffic traffic = OpenOV("S1"))
        {
            DocumentInformation saved = traffic.SaveExternalDocument("S1", DocumentType.CCR, DateTime.Today.AddDays(-7), DateTime.Today, Encoding.UTF8.GetBytes("<a/>"));
            Assert.Equal(DocumentClassificationType.EXTERNAL, saved.DocumentClassficiation);
            Assert.Equal(DocumentType.CCR, saved.DocumentType);
            // Only the part of the user name after the backslash is used, e.g. "DOMAIN\ann" gives
            // "Uploaded by ann"; with no backslash IndexOf gives -1 and the whole name is used.
            Assert.Equal("Uploaded by " + user.Substring(user.IndexOf('\\') + 1), saved.Description);
            Assert.Equal(saved.DocumentId, traffic.RetrieveDocuments("S1").Single().DocumentId);
        }
    }

    [Fact]
    public void OvViewWritesTheThreeEncryptedFilesAndFiresC32Data()
    {
        BRIRITOR32Traffic traffic = OpenOV("V1");
        string docId = traffic.GenerateFullDocumentForPatient("V1").DocumentId;
        // The files come in the order .xml, .html, _Xml-.html.
        string[] files = View(traffic, docId, "V1", DocumentType.CCD);
        Assert.Contains("<?xml-stylesheet type=\"text/xsl\" href=\"CCD.xsl\"?>", files[0]);
        // Encoding.UTF8.GetString keeps a leading byte order mark, so it is trimmed before the
        // check.
        Assert.StartsWith("<html>", files[1].TrimStart('\uFEFF'));
        Assert.Contains("(ID V1)", files[1]);
        // The third file shows the document's XML as escaped text.
        Assert.Contains("&lt;ClinicalDocument&gt;", files[2]);

        // A view started while another is pending: each callback ends its own request, with its own document type.
        string ccd = traffic.GenerateFullDocumentForPatient("V1").DocumentId, ccr = traffic.GenerateFullDocumentForPatient("V1").DocumentId;
        // This request is not waited on, so it is still pending while the CCR view runs; its files
        // are read afterwards.
        traffic.RetrieveDocumentForPatient(ccd, "V1", DocumentType.CCD);
        Assert.Contains("href=\"CCR-FENLEVEL.xsl\"", View(traffic, ccr, "V1", DocumentType.CCR)[0]);
        Assert.Contains("href=\"CCD.xsl\"", Written(ccd)[0]);
    }

    [Fact]
    public void OvLogIsKeptByTheServer()
    {
        using (BRIRITOR32Traffic traffic = OpenOV("G1"))
        {
            traffic.ShowDocumentAccess("doc-G1", "G1", DocumentOutputDestination.FILE, DocumentOutputFormat.HTML);
        }
        // AccessLog is shared through the fixture, so the last entry is the one this test just
        // caused.
        LogDocumentAccess logged = server.AccessLog.Last();
        Assert.Equal(new object[] { "doc-G1", "G1", DocumentOutputDestination.FILE, DocumentOutputFormat.HTML },
                     new object[] { logged.DocumentId, logged.DFN, logged.DocumentDestination, logged.DocumentFormat });
    }

    [Fact]
    public void EhrListGivesOneNewEntryWithoutAskingTheServer()
    {
        using (BRIRITOR32Traffic traffic = new BRIRITOR32Traffic(session, serverType.EHR_Server, "127.0.0.1:9"))
        {
            // This URL is never contacted.
            traffic.URL = "http://127.0.0.1:9/unused";
            DocumentInformation[] first = traffic.RetrieveDocuments("E1"), second = traffic.RetrieveDocuments("E1");
            Assert.Equal("E1", first.Single().DFN);
            // Each listing makes a new entry with a new id.
            Assert.NotEqual(first.Single().DocumentId, second.Single().DocumentId);
        }
    }

    [Fact]
    public void EhrViewSendsRetrieveDocumentWithMessageIdAndReplyTo()
    {
        // The ipPort given here only forms the ReplyTo address.
        using (BRIRITOR32Traffic traffic = new BRIRITOR32Traffic(session, serverType.EHR_Server, "127.0.0.1:8765"))
        {
            traffic.URL = server.EhrUrl;
            string docId = traffic.RetrieveDocuments("E2").Single().DocumentId;
            traffic.RetrieveDocumentForPatient(docId, "E2", DocumentType.CCD);
            // The request is one-way, so the test polls up to 50 times 100 ms for the server to
            // record it.
            for (int i = 0; i < 50 && !server.EhrRequests.Any(r => r[0] == "E2"); i++)
                Thread.Sleep(100);
            Assert.Equal(new[] { "E2", docId, "http://127.0.0.1:8765/C32ReplyServiceSpace" }, server.EhrRequests.Single(r => r[0] == "E2"));
        }
    }

    [Fact]
    public void RefusedLoginGivesNull()
    {
        // The empty token is set before OpenOV, so the login during its listing is already
        // refused.
        session.Token = "";
        using (BRIRITOR32Traffic traffic = OpenOV("R1"))
        {
            Assert.Null(traffic.RetrieveDocuments("R1"));
            Assert.Null(traffic.GenerateFullDocumentForPatient("R1"));
        }
    }

    [Fact]
    public void CcrDocumentGetsTheCcrView()
    {
        const string ccr = "<ContinuityOfCareRecord xmlns=\"urn:astm-org:CCR\"><Patient><ActorID>A1</ActorID></Patient>"
                         + "<Body><Problems><Problem><Description><Text>Asthma</Text></Description></Problem></Problems></Body>"
                         + "<Actors><Actor><ActorObjectID>A1</ActorObjectID><Person><Name><CurrentName><Given>Ada</Given><Family>Byron</Family>"
                         + "</CurrentName></Name></Person></Actor></Actors></ContinuityOfCareRecord>";
        BRIRITOR32Traffic traffic = OpenOV("C1");
        string docId = traffic.SaveExternalDocument("C1", DocumentType.CCR, DateTime.Today, DateTime.Today, Encoding.UTF8.GetBytes(ccr)).DocumentId;
        string[] files = View(traffic, docId, "C1", DocumentType.CCR);
        // The XML declaration is followed directly by the stylesheet instruction, with no line
        // break.
        Assert.StartsWith("<?xml version=\"1.0\" encoding=\"UTF-8\" ?><?xml-stylesheet type=\"text/xsl\" href=\"CCR-FENLEVEL.xsl\"?>", files[0]);
        Assert.Contains("Ada Byron", files[1]);
        Assert.Contains("Asthma", files[1]);
    }

    // Views the document and gives what Written gives.
    // The traffic is left open, as a host that shows the document keeps it: the handler closes its proxy after C32Data.
    string[] View(BRIRITOR32Traffic traffic, string docId, string patientId, DocumentType docType)
    {
        traffic.RetrieveDocumentForPatient(docId, patientId, docType);
        return Written(docId);
    }

    // Waits for the view's C32Data, and gives the decrypted .xml, .html and _Xml-.html files, which it removes.
    string[] Written(string docId)
    {
        // C32Data carries the document id twice, joined by '^'; the whole name and data pair must
        // match.
        KeyValuePair<string, string> data = new KeyValuePair<string, string>("C32Data", docId + "^" + docId);
        Func<bool> fired = () => { lock (session.FiredEvents) return session.FiredEvents.Contains(data); };
        // Polls up to 300 times 100 ms, thirty seconds, before failing.
        for (int i = 0; i < 300 && !fired(); i++)
            Thread.Sleep(100);
        Assert.True(fired());

        string prefix = @"C:\c32\S" + session.SessionID + "_";
        DES des = DES.Create();
        // The DES key is the first 8 ASCII characters of the document id and the IV the next 8, so
        // the id must have at least 16 characters.
        des.Key = Encoding.ASCII.GetBytes(docId.Substring(0, 8));
        des.IV = Encoding.ASCII.GetBytes(docId.Substring(8, 8));
        return new[] { prefix + docId + ".xml", prefix + docId + ".html", prefix + "Xml-" + docId + ".html" }.Select(file =>
        {
            byte[] encrypted = File.ReadAllBytes(file);
            // Each file is removed once read, so later tests and runs of the same session id don't
            // find it.
            File.Delete(file);
            // TransformFinalBlock uses DES's default CBC mode and strips its PKCS7 padding; each
            // file gets its own decryptor.
            return Encoding.UTF8.GetString(des.CreateDecryptor().TransformFinalBlock(encrypted, 0, encrypted.Length));
        }).ToArray();
    }
}
