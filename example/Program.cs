// The host's part: creates the (stand-in) CIA_CSS session, opens BRIRITOR32Traffic on a server and runs one job.
using System;
using System.IO;
using System.Threading;
using CIA_CSS;
using SelmeLin;
using SelmeLin.BEHCVC32Client;

static class Program
{
    const string Usage = @"Usage:
  SelmeLinExample.exe OV <url> list <patient>
  SelmeLinExample.exe OV <url> full <patient>
  SelmeLinExample.exe OV <url> internal <patient> <from> <to>
  SelmeLinExample.exe OV <url> save <patient> <CCD|CCR> <from> <to> <file>
  SelmeLinExample.exe OV <url> view <patient> <docId> <CCD|CCR>
  SelmeLinExample.exe OV <url> log <patient> <docId> <PRINT|FILE> <PDF|HTML|XML|NATIVE>
  SelmeLinExample.exe EHR <url> <ipPort> list <patient>
  SelmeLinExample.exe EHR <url> <ipPort> view <patient> <docId> <CCD|CCR>";

    static int Main(string[] args)
    {
        // The mode test ignores case, so "ehr" also selects the EHR server; any other first word
        // means OV.
        bool ehr = args.Length > 0 && args[0].ToUpper() == "EHR";
        // EHR takes one more argument (ipPort) before the command, so the command sits at index 3
        // instead of 2.
        int at = ehr ? 3 : 2;       // where the command starts
        // At least the command and the patient must follow, or the usage text is printed with exit
        // code 2.
        if (args.Length < at + 2)
        {
            Console.Error.WriteLine(Usage);
            return 2;
        }
        CSS_Session session = new CSS_Session();
        string command = args[at], patient = args[at + 1];
        // not disposed: after C32Data the view's callback still closes the handler's proxy, and the program ends anyway
        BRIRITOR32Traffic traffic = new BRIRITOR32Traffic(session, ehr ? serverType.EHR_Server : serverType.OV_Server, ehr ? args[2] : "");
        traffic.URL = args[1];
        // the handler keeps the URL it lists with, so a host lists before it acts
        DocumentInformation[] list = traffic.RetrieveDocuments(patient);
        // The key joins the command with the count of arguments from the command on, so a wrong
        // count falls to the usage text; e.g. "save P CCD 1/1/2026 6/30/2026 f.xml" is six
        // arguments and gives "save6". Command names must be lower case.
        switch (command + (args.Length - at))
        {
            case "list2":
                // A null list, as after a refused login, prints nothing.
                foreach (DocumentInformation doc in list ?? new DocumentInformation[0])
                    Print(doc);
                break;
            case "full2":
                Print(traffic.GenerateFullDocumentForPatient(patient));
                break;
            case "internal4":
                Print(traffic.GenerateInternalDocumentForPatient(patient, DateTime.Parse(args[at + 2]), DateTime.Parse(args[at + 3])));
                break;
            case "save6":
                Print(traffic.SaveExternalDocument(patient, Parse<DocumentType>(args[at + 2]), DateTime.Parse(args[at + 3]),
                                                   DateTime.Parse(args[at + 4]), File.ReadAllBytes(args[at + 5])));
                break;
            case "view4":
                string docId = args[at + 2];
                // On EHR the request is one-way and the reply goes to the ipPort's
                // C32ReplyServiceSpace, so nothing is awaited here.
                if (ehr)
                {
                    traffic.RetrieveDocumentForPatient(docId, patient, Parse<DocumentType>(args[at + 3]));
                    Console.WriteLine("RetrieveDocument sent for " + patient + "; reply to http://" + args[2] + "/C32ReplyServiceSpace");
                    break;
                }
                ManualResetEvent fired = new ManualResetEvent(false);
                // The handler is attached before the request is sent, so an event raised quickly
                // on another thread is not missed.
                session.LocalEvent += (name, data) =>
                {
                    if (name == "C32Data" || name == "C32Error")
                    {
                        Console.WriteLine(name + ": " + data);
                        fired.Set();
                    }
                };
                traffic.RetrieveDocumentForPatient(docId, patient, Parse<DocumentType>(args[at + 3]));
                // The wait is capped at one minute; on timeout the program still lists any files
                // and exits with 0.
                if (!fired.WaitOne(TimeSpan.FromMinutes(1)))
                    Console.WriteLine("No C32Data or C32Error within a minute");
                foreach (string file in Directory.GetFiles(".", @"C:\c32\S" + session.SessionID + "_*"))
                    Console.WriteLine("Written: " + Path.GetFileName(file) + " (" + new FileInfo(file).Length + " bytes, DES-encrypted)");
                break;
            case "log5":
                traffic.ShowDocumentAccess(args[at + 2], patient, Parse<DocumentOutputDestination>(args[at + 3]), Parse<DocumentOutputFormat>(args[at + 4]));
                Console.WriteLine("Logged access to " + args[at + 2]);
                break;
            default:
                Console.Error.WriteLine(Usage);
                return 2;
        }
        return 0;
    }

    /// <summary>
    /// Parses an enum name ignoring case, so "ccd" gives CCD; an unknown name throws
    /// ArgumentException.
    /// </summary>
    static T Parse<T>(string text)
    {
        return (T)Enum.Parse(typeof(T), text, true);
    }

    static void Print(DocumentInformation doc)
    {
        // Generate and save calls can give null, for example after a refused login.
        if (doc == null)
        {
            Console.WriteLine("(no document)");
            return;
        }
        DocumentInfoView view = new DocumentInfoView(doc);
        Console.WriteLine("Id={0} Description={1} Classification={2} DocumentType={3} GeneratedDate={4} BuildAction={5} DateRange={6} PayloadSize={7}",
                          view.Id, view.Description, view.Classification, view.DocumentType, view.GeneratedDate, view.BuildAction, view.DateRange, view.PayloadSize);
    }
}
