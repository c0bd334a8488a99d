/*
 * Checks DocumentInfoView, the text view over a DocumentInformation. Its setters write through to
 * the wrapped object, mapping classification and type text ignoring case, with fallbacks for empty
 * or unknown text. GeneratedDate and BuildAction depend on the payload line count read when the
 * view is built, and on the classification read at each call. DateRange is readable and writable
 * only while the document is INTERNAL.
 */
using System;
using SelmeLin.BEHCVC32Client;
using Xunit;

public class DocumentInfoViewTests
{
    [Fact]
    public void ClassificationAndDocumentTypeTextMapIgnoringCaseWithFallbacks()
    {
        DocumentInformation doc = new DocumentInformation();
        DocumentInfoView view = new DocumentInfoView(doc);

        view.Classification = "internal";
        Assert.Equal(DocumentClassificationType.INTERNAL, doc.DocumentClassficiation);
        view.Classification = "External";
        // The classification reads back in upper case, whatever case was written.
        Assert.Equal("EXTERNAL", view.Classification);
        view.Classification = "";
        // Empty text gives UNKNOWN.
        Assert.Equal(DocumentClassificationType.UNKNOWN, doc.DocumentClassficiation);

        view.DocumentType = "ccr";
        Assert.Equal(DocumentType.CCR, doc.DocumentType);
        view.DocumentType = "ERROR";
        // Unknown type text falls back to CCD.
        Assert.Equal(DocumentType.CCD, doc.DocumentType);
    }

    [Fact]
    public void GeneratedDateAndBuildActionFollowThePayloadLinesReadAtConstruction()
    {
        DateTime stamp = new DateTime(2026, 3, 4, 5, 6, 0);
        DocumentInformation built = new DocumentInformation { DocumentClassficiation = DocumentClassificationType.FULL, NumberOfPayloadLines = "12", Timestamp = stamp };
        DocumentInfoView view = new DocumentInfoView(built);
        Assert.Equal(stamp.ToShortDateString() + " " + stamp.ToShortTimeString(), view.GeneratedDate);
        Assert.Equal("Rebuild", view.BuildAction);

        // A missing count, a non-number, zero and a negative count all count as not built.
        foreach (string lines in new[] { null, "x", "0", "-3" })
        {
            DocumentInfoView notBuilt = new DocumentInfoView(new DocumentInformation { DocumentClassficiation = DocumentClassificationType.FULL, NumberOfPayloadLines = lines, Timestamp = stamp });
            Assert.Equal(" --Not built--", notBuilt.GeneratedDate);
            Assert.Equal("Build", notBuilt.BuildAction);
        }

        built.NumberOfPayloadLines = "0";   // not seen after construction
        Assert.Equal("Rebuild", view.BuildAction);
        built.DocumentClassficiation = DocumentClassificationType.INTERNAL;
        // The classification, unlike the line count, is read at each call, and only FULL documents
        // get a build action.
        Assert.Equal(string.Empty, view.BuildAction);
    }

    [Fact]
    public void DateRangeIsReadAndWrittenOnlyForInternalDocuments()
    {
        DocumentInformation full = new DocumentInformation { DocumentClassficiation = DocumentClassificationType.FULL, DisplayDateRange = "kept" };
        DocumentInfoView view = new DocumentInfoView(full);
        // For a FULL document the range reads empty and writes are dropped, so the stored "kept"
        // stays.
        Assert.Equal(string.Empty, view.DateRange);
        view.DateRange = "ignored";
        Assert.Equal("kept", full.DisplayDateRange);

        // Changing the classification through the view makes the same stored range readable and
        // writable.
        view.Classification = "INTERNAL";
        Assert.Equal("kept", view.DateRange);
        view.DateRange = "01/01/2026 - 06/30/2026";
        Assert.Equal("01/01/2026 - 06/30/2026", full.DisplayDateRange);
    }
}
