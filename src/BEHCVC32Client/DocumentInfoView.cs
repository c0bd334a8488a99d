/*
 * Wraps a DocumentInformation record as string properties for display and editing, and reads and
 * writes straight through to the wrapped object. Enum fields are shown as their names and parsed
 * back from text, ignoring case, with fallback values. A payload line count taken at construction
 * decides whether the document counts as built, and that drives GeneratedDate and BuildAction.
 * Classification decides what BuildAction and DateRange return or accept, so it should be set
 * before those are used.
 */
using System;

namespace SelmeLin.BEHCVC32Client
{
    public class DocumentInfoView
    {
        /// <summary>
        /// The wrapped record is shared with the caller, not copied, so each write made through
        /// this view changes it directly.
        /// </summary>
        private DocumentInformation theBase;
        private int payloadLines;

        public DocumentInfoView(DocumentInformation di)
        {
            theBase = di;
            // payloadLines is parsed once at construction, so later changes to NumberOfPayloadLines are not
            // seen; a null or non-numeric value counts as 0, meaning "not built".
            if (!int.TryParse(theBase.NumberOfPayloadLines, out payloadLines))
            {
                payloadLines = 0;
            }
        }


        public string Id 
        {
            get
            {
                return theBase.DocumentId;
            }
            set
            {
                theBase.DocumentId = value;
            }
        }
        public string Description 
        {
            get
            {
                return theBase.Description;
            }
            set
            {
                theBase.Description = value;
            }
        }
        public string PayloadSize 
        {
            get
            {
                return theBase.DisplayPayloadSize;
            }
            set
            {
                theBase.DisplayPayloadSize = value;
            }
        }
        public string PatientId
        {
            get
            {
                return theBase.DFN;
            }
            set
            {
                theBase.DFN = value;
            }
        }
        public string Classification 
        {
            get
            {
                return theBase.DocumentClassficiation.ToString();
            }
            set
            {
                // Matching ignores case, so "internal" selects INTERNAL. Any other text, including
                // "unknown", falls to UNKNOWN. Because ToUpper is called on the value, a null
                // value throws.
                switch (value.ToUpper())
                {
                    case "FULL" : theBase.DocumentClassficiation = DocumentClassificationType.FULL;
                        break;
                    case "INTERNAL": theBase.DocumentClassficiation = DocumentClassificationType.INTERNAL;
                        break;
                    case "EXTERNAL": theBase.DocumentClassficiation = DocumentClassificationType.EXTERNAL;
                        break;
                    default: theBase.DocumentClassficiation = DocumentClassificationType.UNKNOWN;
                        break;
                }
                
            }
        }
        public string DocumentType 
        {
            get
            {
                return theBase.DocumentType.ToString();
            }
            set
            {
                // Only CCD and CCR are recognised. Any other text, "ERROR" included, stores CCD,
                // so ERROR can be read back but never set through this property.
                switch (value.ToUpper())
                {
                    case "CCD":
                        theBase.DocumentType = SelmeLin.BEHCVC32Client.DocumentType.CCD;
                        break;
                    case "CCR":
                        theBase.DocumentType = SelmeLin.BEHCVC32Client.DocumentType.CCR;
                        break;
                    default:
                        theBase.DocumentType = SelmeLin.BEHCVC32Client.DocumentType.CCD;
                        break;
                }
            }
        }
        public string GeneratedDate 
        {
            get
            {
                // The placeholder is returned whenever payloadLines is zero or less, even when
                // Timestamp holds a real value. Setting a date does not change this, since
                // payloadLines is fixed at construction.
                if (payloadLines <= 0)
                {
                    return " --Not built--";
                }
                else
                {
                    return theBase.Timestamp.ToShortDateString() + " " + theBase.Timestamp.ToShortTimeString();
                }
            }
            set
            {
                DateTime dt;
                // Text that does not parse stores the current local time instead of failing.
                if (!DateTime.TryParse(value, out dt))
                {
                    dt = DateTime.Now;
                }
                theBase.Timestamp = dt;
            }
        }
        public string Url 
        {
            get
            {
                return theBase.URL;
            }
            set
            {
                theBase.URL = value;
            }
        }
        public string BuildAction
        {
            get
            {
                // Only FULL documents get an action; every other classification yields an empty
                // string. For example, FULL with NumberOfPayloadLines "0" or missing gives
                // "Build", and with "42" gives "Rebuild".
                if (theBase.DocumentClassficiation != DocumentClassificationType.FULL)
                    return string.Empty;

                if (payloadLines <= 0)
                    return "Build";
                else
                    return "Rebuild";
            }
        }
        public string DateRange
        {
            get
            {
                // A date range applies only to INTERNAL documents. For any other classification
                // the getter returns an empty string and the setter ignores the value without
                // error.
                if (theBase.DocumentClassficiation != DocumentClassificationType.INTERNAL)
                    return string.Empty;
                return theBase.DisplayDateRange;
            }
            set
            {
                if (theBase.DocumentClassficiation == DocumentClassificationType.INTERNAL)
                    theBase.DisplayDateRange = value;
            }
        }
    }
}
