/*
 * Turns electronic documents (plain files, e-mails and attachments) into XML, both as a full
 * preview and as search-result excerpts. GetDocument fetches the current row's document and checks
 * the preview right; WriteHeader and WriteElements then emit a type-specific root holding paged
 * text, or e-mail headers and body. During search, IsValidHit scans the rows that share the last
 * sort value. For files it calls GetFirstEFileExcerpt, which leaves found excerpts in m_Excerpts
 * or a message in m_ExcerptMsg. WriteSearchResultsCurrentElement then routes each row through
 * AddExcerpts, and AddEFileExcerpts drains those stored results before falling back to its own
 * excerpter. GetEDocTypesToSearch turns the origin names into the type bitmask used by the
 * quick-search parser.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Globalization; 
using System.Web;
using System.Xml;
using System.Text;
using System.Text.RegularExpressions;
using SLTData = VELRONOR;
using BeldeVik = BELDEVIK;
using Midania.Session;
using System.Collections;
using Midania.Utility;
using SLTTRANSCRIPTLib;

namespace Midania.BusinessLogic
{
	/// <summary>
	/// Search and preview source for eDocs built on CoreDatabase row navigation; rows are read
	/// through the cursor members EOF, MoveNext, GetEDocForRow and GetCurrentSortValue.
	/// </summary>
	public class Edoc : CoreDatabase
	{
		/// <summary>
		/// Supplies the document id for previews, translates query strings for the excerpter and
		/// writes excerpt lines; it is built from the constructor's session.
		/// </summary>
		private   TextDocument              m_TextDocument;
        /// <summary>
        /// Message left by GetFirstEFileExcerpt when a file's text cannot be read; AddEFileExcerpts
        /// writes it in place of excerpts and then clears it back to empty, so it is shown once.
        /// </summary>
        private string m_ExcerptMsg = String.Empty;
		/// <summary>
		/// Origin names that GetEDocTypesToSearch maps to type flags; only "eDoc", "Email" and
		/// "Attachment" add a flag.
		/// </summary>
		StringCollection       m_Origins;
        // Holds the excerpts found while checking a hit until they are written out.
        // A file might contain more than one hit, each at its own location.
        ArrayList m_Excerpts;

        /// <summary>
        /// Single-origin form: the document id goes to the TextDocument, and the origin is wrapped
        /// in a one-item collection so GetEDocTypesToSearch treats both constructors alike.
        /// </summary>
        public Edoc(SLTMain.CaseInformation caseInfo, String origin, SessionInfo session, string documentId)
            : base(caseInfo)
        {
            // initialize other variables
            m_TextDocument   = new TextDocument(documentId, session);
            m_Origins = new StringCollection();
            m_Origins.Add(origin);
        }

        /// <summary>
        /// Multi-origin form with no document id; the caller's collection object is kept rather
        /// than copied, so later changes to it alter the searched types.
        /// </summary>
        public Edoc(SLTMain.CaseInformation caseInfo, StringCollection origins,  SessionInfo session)
            : base(caseInfo)
        {
            // initialize other variables
            m_TextDocument = new TextDocument(session);
            m_Origins = origins;
        }

        /// <summary>
        /// Returns a new converter on each call; nothing in this class keeps a reference to it.
        /// </summary>
        public INativeToHTMLConverter GetHTMLConverter()
        {
            return (new HTMLConverter());
        }

        /// <summary>
        /// Builds the preview by writing XML text into a StringWriter that uses the configured
        /// culture, then parsing that text into a fresh document from
        /// BusinessLogicBase.CreateDocument.
        /// </summary>
        public XmlDocument  GetDocument(TypedRecordSetDataSource typedDS)
        {
            CultureInfo culture = CultureFormatProvider.Instance().Culture;
            TextWriter textWriter  = new StringWriter(culture);
            XmlTextWriter xmlTextWriter = new XmlTextWriter(textWriter);
            GetDocument(xmlTextWriter, typedDS);
            XmlDocument  xmlDocument = BusinessLogicBase.CreateDocument();
            // Parsing happens only after the private GetDocument has written and closed the root
            // element, so the whole preview is in the text at this point.
            xmlDocument.InnerXml = textWriter.ToString();
            return (xmlDocument);
        }

		/// <summary>
		/// Writes one root element for the row's document: the root chosen by type, an id attribute
		/// taken from the TextDocument, then the body chosen by type.
		/// </summary>
		private void GetDocument(XmlTextWriter xmlTextWriter, TypedRecordSetDataSource typedDS)
		{
            // Get the edoc using our TypedRecordSetDataSource object. This will ensure that
            // the edoc is retrieved from the correct database and the correct query string
            // is executed.
			SLTData.IEDoc      	eDoc       = typedDS.GetEDocForRow();
			// The same type value drives both the root name in WriteHeader and the body layout in
			// WriteElements.
			SLTData.EDocTypeEnum eDocType  = eDoc.EDocType;

            // check permission
            SLTMain.Permissions permission = m_CaseInfo.Permissions();
            bool hasDocPreview = permission.HasRight(SLTMain.RemotePermissionEnum.enHasDocPreview);
            // Without the preview right nothing is written at all, so the caller's writer receives
            // no text.
            if (hasDocPreview)
            {
                WriteHeader(eDocType,  xmlTextWriter);

                //Write out the document id given
                xmlTextWriter.WriteAttributeString("id", m_TextDocument.DocumentId);

                // WriteElements closes every element it opens itself; the end element that follows
                // closes the root opened by WriteHeader.
                WriteElements(eDocType, xmlTextWriter, eDoc, typedDS);

                //write out end of document
                xmlTextWriter.WriteEndElement();
            }
		}

		/// <summary>
		/// Maps type to root name: files and ETYPE_None give "Edoc", e-mails give "Email" and
		/// attachments give "EmailAtt".
		/// </summary>
		private void WriteHeader(SLTData.EDocTypeEnum eDocType, XmlTextWriter xmlTextWriter)
		{
			switch (eDocType)
			{
				case SLTData.EDocTypeEnum.ETYPE_Efile:
				case SLTData.EDocTypeEnum.ETYPE_None:
					xmlTextWriter.WriteStartElement("Edoc");
					break;
				case SLTData.EDocTypeEnum.ETYPE_Email:
					xmlTextWriter.WriteStartElement("Email");
					break;
				case SLTData.EDocTypeEnum.ETYPE_Attachment:
					xmlTextWriter.WriteStartElement("EmailAtt");
					break;
			}
		}

        /// <summary>
        /// Files and attachments get Body/Pre holding the HTML text extract split into pages;
        /// e-mails get header elements followed by a Body/Pre holding the message body.
        /// </summary>
        private void WriteElements(SLTData.EDocTypeEnum eDocType, XmlTextWriter xmlTextWriter, SLTData.IEDoc eDoc, TypedRecordSetDataSource typedDS)
		{
			switch (eDocType)
			{
				case SLTData.EDocTypeEnum.ETYPE_Efile:
				case SLTData.EDocTypeEnum.ETYPE_Attachment:
					// The cast can yield null; the extension then stays empty, so the zip test
					// below cannot match.
					SLTData.IEFile eFile  = eDoc as SLTData.IEFile;
					xmlTextWriter.WriteStartElement("Body");
					xmlTextWriter.WriteStartElement("Pre");
                    
                    string textExtract = string.Empty;
                    string strExt = string.Empty;
                    if (eFile != null)
                    {                      
                       string filePath = eFile.FilePath;
                        // The extension is everything after the last dot: "C:\docs\report.zip"
                        // gives "zip"; with no dot LastIndexOf returns -1, so the whole path is
                        // taken.
                        strExt = filePath.Substring(filePath.LastIndexOf('.') + 1);
                    }

                    CultureInfo culture = CultureFormatProvider.Instance().Culture;
                    try
                    {
                        // The preview uses the HTML extract, while the search excerpt methods use
                        // the ANSI extract.
                        textExtract = typedDS.GetEDocTextExtractForRow(SLTData.TextExtractTypeEnum.TET_Html);
                    } // try
                    catch (System.Runtime.InteropServices.COMException e)
                    {
                        // Only these two COM error codes, which the inline notes tie to unreadable
                        // files and attachments, become a text message; any other COM error is
                        // rethrown.
                        if (e.ErrorCode == -2133065716 || // This happens when the unable to read eFile   
                            e.ErrorCode == -2133065722) // This happens when the unable to read attachment  
                        {
                            // Any type other than ETYPE_Efile is called "Attachment" in the
                            // message.
                            string fileType = eDocType == SLTData.EDocTypeEnum.ETYPE_Efile ? "EFile" : "Attachment";
                           
                            // The compare is case-sensitive with the configured culture, so an
                            // extension of "ZIP" does not match "zip" and gets the preview hint
                            // instead.
                            if (String.Compare(strExt, "zip", false, culture) == 0) // Zip file
                            {
                                textExtract = String.Format(culture, "This {0} is a ZIP file.", fileType);
                            }
                            else
                            {
                                textExtract = String.Format(culture, "To view this {0}, select 'Preview' mode.", fileType);
                            }
                           
                            // In order to return this error, the source file must exist. We call this
                            // here to check for file existance.
                            try
                            {
                                // Opening and closing a read stream tests whether the file can be
                                // read at all; if it fails, the zip or preview hint is replaced by
                                // a file-not-readable note.
                                FileInfo fi = new FileInfo(eFile.FilePath);
                                fi.OpenRead().Close();
                            } // try
                            catch (Exception )
                            {
                                // Only the name after the last backslash is shown:
                                // "C:\docs\report.pdf" gives "report.pdf".
                                textExtract = String.Format(culture,
                                    "Unable to read file : " + eFile.FilePath.Substring(eFile.FilePath.LastIndexOf('\\') + 1), fileType);
                            } // catch
                                                      
                        } // if
                        else
                        {
                            throw e;
                        } // else
                    } // catch
                    
                    // split the content by form feed, every form feed starts a new page
                    if ((textExtract != null) && (textExtract.Length > 0))
                    {
                        char[] theSpliter = { '\f' };

                        // Each form feed starts a new page: "a\fb" gives two Page elements
                        // numbered 1 and 2, and a trailing form feed adds an empty last page.
                        string[] pages = textExtract.Split(theSpliter);
                        int pageNumber = 0;
                        foreach (string pageSt in pages)
                        {
                            xmlTextWriter.WriteStartElement("Page");
                            // The counter is incremented before it is written, so navNumber starts
                            // at 1.
                            pageNumber++;
                            xmlTextWriter.WriteAttributeString("navNumber", pageNumber.ToString(culture));
                            xmlTextWriter.WriteString(pageSt);
                            xmlTextWriter.WriteEndElement();
                        }
                    } // if ((textExtract != null) && (textExtract.Length > 0))
                    
					// Pre and Body are closed here even when the extract was empty, which leaves
					// an empty Pre element.
					xmlTextWriter.WriteEndElement();
					xmlTextWriter.WriteEndElement();
					break;
				case SLTData.EDocTypeEnum.ETYPE_Email:
					// If the cast fails, the root element stays empty.
					SLTData.IEMail      eMail  = eDoc as SLTData.IEMail;
                    if (eMail != null)
                    {
                        WriteEmailHeaders(eMail, xmlTextWriter);
                        string strBody = eMail.Body;
                        // Line breaks become "<br/>" text; because it is written as element text,
                        // the writer escapes the angle brackets rather than creating elements.
                        strBody = strBody.Replace(System.Environment.NewLine, "<br/>");
                        // An empty body writes no Body element at all.
                        if (strBody.Length != 0)
                        {
                            xmlTextWriter.WriteStartElement("Body");
                            xmlTextWriter.WriteElementString("Pre", strBody);
				            xmlTextWriter.WriteEndElement();
			            }
                    }
					break;
			}
		}

        /// <summary>
        /// Writes From, Sent, To, Cc, Bcc, Subject and Attachments elements in that order; each
        /// element is written even when its value is empty.
        /// </summary>
        void WriteEmailHeaders(SLTData.IEMail eMail, XmlTextWriter xmlTextWriter)
		{
            string records;
            SLTData.IStringCollection strCollTo  = null;
            SLTData.IStringCollection strCollCc  = null;
            SLTData.IStringCollection strCollBcc = null;

            records = eMail.From;
			xmlTextWriter.WriteElementString("From", records);

            records = string.Empty;
            // A missing date leaves Sent as an empty element; otherwise the case's field format
            // settings decide the date text.
            VELRONOR.IFuzzyDate  fuzzyDateSent = eMail.DateSent;
            if (fuzzyDateSent != null)
            {
                FieldValueFormatInfo formatInfo = new FieldValueFormatInfo(m_CaseInfo);                
                records = FieldTypeFormat.FormatDate(fuzzyDateSent, formatInfo);
            }
            xmlTextWriter.WriteElementString("Sent", records);


            strCollTo = eMail.To;
            StringBuilder recordsTo = new StringBuilder();
			// Recipients are joined with ", ": ["a", "b", "c"] gives "a, b, c", and an empty list
			// gives an empty element. Cc and Bcc below are built the same way.
			int count = strCollTo.Count;
			for (int i = 0; i < count; i++)
			{
				if (i != 0) 
				{
					recordsTo.Append(", ");
				} //if
				recordsTo.Append(strCollTo[i]);
			} //for
            records = recordsTo.ToString();
			xmlTextWriter.WriteElementString("To", records);


            strCollCc = eMail.Cc;
            StringBuilder recordsCc = new StringBuilder();
			count = strCollCc.Count;
			for (int i = 0; i < count; i++)
			{
				if (i != 0) 
				{
					recordsCc.Append(", ");
				} //if
				recordsCc.Append(strCollCc[i]);
			} //for
            records = recordsCc.ToString();
			xmlTextWriter.WriteElementString("Cc", records);


            strCollBcc = eMail.Bcc;
            StringBuilder recordsBcc = new StringBuilder();
			count = strCollBcc.Count;
			for (int i = 0; i < count; i++)
			{
				if (i != 0) 
				{
					recordsBcc.Append(", ");
				} //if
				recordsBcc.Append(strCollBcc[i]);
			} //for
            records = recordsBcc.ToString();
			xmlTextWriter.WriteElementString("Bcc", records);


			records = eMail.Subject;
			xmlTextWriter.WriteElementString("Subject", records);

            CultureInfo culture = CultureFormatProvider.Instance().Culture;
            // Only the attachment count is written, formatted with the configured culture.
            records = eMail.AttachmentCount.ToString(culture);
			xmlTextWriter.WriteElementString("Attachments", records);
		}

		public override QueryableType GetQueryableType()
		{
            return (QueryableType.enEdocs);
		}

		/// <summary>
		/// Takes the base handler and replaces its where-clause parser with an eDoc quick-search
		/// parser, so queries are limited to the types named in m_Origins.
		/// </summary>
		protected override SLTDataWeb.WebQueryHandler GetQueryHandler(String tableName, BeldeVik.UnknownColumnHandlingEnum unknownColHandling, System.Collections.ArrayList discardTableDefColl, System.Collections.ArrayList virtualColumns)
		{
            SLTDataWeb.WebQueryHandler qh = base.GetQueryHandler(tableName, unknownColHandling, discardTableDefColl, virtualColumns);

			BeldeVik.EDocQuickSearchParser  eDocQuickSearchParser = new BeldeVik.EDocQuickSearchParserClass();
			// The bitmask is built from the origin names: {"eDoc", "Email"} gives ETYPE_Efile |
			// ETYPE_Email.
			eDocQuickSearchParser.EDocTypeBitmask = GetEDocTypesToSearch();
			qh.WhereClauseParser = eDocQuickSearchParser;
			
			return qh;
		}

		/// <summary>
		/// ORs one flag per known origin name; unknown names add nothing, duplicates change
		/// nothing, and an empty collection gives 0.
		/// </summary>
		protected VELRONOR.EDocTypeEnum GetEDocTypesToSearch()
		{
            VELRONOR.EDocTypeEnum returnVal = 0;

			foreach (string subBase in m_Origins)
			{
                switch (subBase)
                {
                    case "eDoc":
                        returnVal |= VELRONOR.EDocTypeEnum.ETYPE_Efile;
                        break;
                    case "Email":
                        returnVal = returnVal | VELRONOR.EDocTypeEnum.ETYPE_Email;
                        break;
                    case "Attachment":
                        returnVal |= VELRONOR.EDocTypeEnum.ETYPE_Attachment;
                        break;
                }
			}
			return returnVal;
		}
        
        public override void PrepareSearchResults()
        {
        } // PrepareSearchResults

        /// <summary>
        /// Walks the rows that share LastSortValue and returns true at the first e-mail, or at the
        /// first file for which GetFirstEFileExcerpt stores excerpts or a message.
        /// </summary>
        public override bool  IsValidHit(QueryParameters qParams)
        {
            // At end of data there is no row to test, so the answer is false.
            if ( !EOF() )
            {
                string currentValue = GetCurrentSortValue();
                string lastValue = LastSortValue;
                do
                {
                    SLTData.IEDoc eDoc = GetEDocForRow();
                    if (eDoc == null)
                    {
                        throw new System.Exception("Cannot find valid eDoc for record.");
                    }
                    if (eDoc.EDocType == SLTData.EDocTypeEnum.ETYPE_Email)
                    {
                        // E-mails count as hits without their text being checked; their excerpts
                        // are built later by AddEMailExcerpts.
                        return (true);
                    }
                    SLTData.IEFile eFile = eDoc as SLTData.IEFile;
                    if ( eFile == null )
                    {
                        throw new System.Exception("Cannot find valid eFile for record.");
                    }

                    // A true result leaves the cursor on this row, with excerpts in m_Excerpts or
                    // a message in m_ExcerptMsg for AddEFileExcerpts to write.
                    if ( GetFirstEFileExcerpt(eFile, qParams) ) return (true);
                    // On a miss the cursor advances; the loop stops when the sort value changes or
                    // the data ends, and the method then returns false.
                    FoundEOF = !MoveNext();
                    currentValue = GetCurrentSortValue();
                } while (currentValue == lastValue && FoundEOF == false);
            } // if ( !EOF() )
            return (false);
        } // IsValidHit

        /// <summary>
        /// Reads one file's ANSI text, runs the excerpter with the case's settings and appends
        /// every excerpt to m_Excerpts. Returns true when the list is not empty, or when the text
        /// could not be read and m_ExcerptMsg is set instead.
        /// </summary>
        private bool GetFirstEFileExcerpt(SLTData.IEFile eFile, QueryParameters qParams)
        {
            string textExtract = string.Empty;
            try
            {
                textExtract = GetEDocTextExtractForRow(SLTData.TextExtractTypeEnum.TET_Ansi);
            } // try
            catch (System.Runtime.InteropServices.COMException e)
            {
                // Only this error code becomes a message. The extension after the last dot is
                // upper-cased, so "report.msg" gives "MSG".
                if (e.ErrorCode == -2133065716) // This happens when the unable to read eFile
                {
                    string filePath = eFile.FilePath;
                    string strExt = filePath.Substring(filePath.LastIndexOf('.') + 1);

                    CultureInfo culture = CultureFormatProvider.Instance().Culture;
                    m_ExcerptMsg = "Unable to retrieve excerpt for files with extension " + strExt.ToUpper(culture);
                    // Returning true counts the row as a hit, so the message gets shown.
                    return true;
                }
                else
                    throw e;
            } // catch

            // Calculate the excerpt here

            short  radius = -1;
            SLTSearch.IExcerpter  excerpter;
            excerpter = null;

            // Empty text, or an empty translated search string below, skips the excerpter and
            // returns false.
            if (textExtract.Length > 0)
            {
                SLTMain.SearchSettings searchSettings = m_CaseInfo.SearchSettings();
                SLTMain.ProximityModeEnum  proximityMode =  searchSettings.ProximityMode;
                SLTSearch.ProximityModeEnum snPModeEnum = SLTSearch.ProximityModeEnum.enPMDontExceed;
                // Standard mode maps to word proximity; simple mode and every other value map to
                // the don't-exceed mode.
                switch (proximityMode)
                {
                    case SLTMain.ProximityModeEnum.proximityModeStandard:
                        snPModeEnum = SLTSearch.ProximityModeEnum.enPMWords;
                        break;
                    default:
                    case SLTMain.ProximityModeEnum.proximityModeSimple:
                        snPModeEnum = SLTSearch.ProximityModeEnum.enPMDontExceed;
                        break;
                } // switch

                // In the quicksearch string, we use '~T' to signify unspecified text fields.
                // We need to translate this into unicode for the Excerpter's benefit.
                string translated = m_TextDocument.TranslateQueryString(qParams.AnyText);

                // Check to ensure that we're actually searchings something
                if (translated.Length > 0)
                {
                    // AND proximity and excerpt radius both come from the case's search settings.
                    int            proximity = searchSettings.AndProximity;
                    radius = searchSettings.Radius;

                    excerpter               = new SLTSearch.ExcerpterClass();
                    SLTSearch.ITextFormatSpec textFormat            = new SLTSearch.TextFormatSpecClass();
                    textFormat.PageBreakMode = SLTSearch.PageBreakModeEnum.enPMKeepPageBreaks;
                    textFormat.LineNumberingMode = SLTSearch.LineNumberingModeEnum.enProcessLineNumbers;
                    excerpter.TextFormat     = textFormat as SLTSearch.TextFormatSpec;
                    excerpter.ExcerptEncoding = SLTSearch.EncodingEnum.enEnca_Unicode;
                    excerpter.ProximityMode  = snPModeEnum;
                    excerpter.Proximity      = proximity;
                    excerpter.SearchString   = translated; 

                    excerpter.SetTextString(textExtract);

                    // GetExcerpt is called repeatedly on the same excerpter, and each call returns
                    // the next excerpt until it returns null.
                    SLTSearch.IExcerpt  excerpt = excerpter.GetExcerpt(radius, (short)0, true, "<Hit>", "</Hit>");
                    while (excerpt != null)
                    {
                        // The list is created on first use and is not cleared here, so excerpts
                        // stay in it until AddEFileExcerpts removes them.
                        if (m_Excerpts == null) m_Excerpts = new ArrayList();
                        m_Excerpts.Add(excerpt);
                        excerpt = excerpter.GetExcerpt(radius, (short)0, true, "<Hit>", "</Hit>");
                   } // while (excerpt != null)
                    // True when at least one excerpt is waiting in the list.
                    return m_Excerpts != null && m_Excerpts.Count > 0;
                }  
            } // if (textExtract.Length > 0)
            
            return false;
        }

        // Writes the excerpts of the current hit, one for each position within the file.
        public override void WriteSearchResultsCurrentElement(SearchResultManager searchResultManager, XmlTextWriter xmlTextWriter, QueryParameters qParams,  ref int excerptCount)
        {
            // Writes the current row and, while rows keep the same sort value, the following ones
            // too; each row goes through BeginExcerpt and then AddExcerpts.
            if (!EOF())
            {
                // Set by AddExcerpts. It is true only when a fresh excerpter search ran, so a row
                // written from excerpts stored by IsValidHit ends the loop after one row.
                bool hitCountStillExist = false;
                int hitCount = 0;
                string currentValue = GetCurrentSortValue();
                string lastValue = LastSortValue;
                do
                {
                    // Each row represents one eDoc. 
                    // Using TypedRecordSetDataSource ensures that we get the eDoc from the correct database.
                    SLTData.IEDoc eDoc = GetEDocForRow();

                    if (eDoc != null)
                    {
                        searchResultManager.BeginExcerpt(xmlTextWriter);

                        //retrieve the excerpt(s) for the text contained in the edoc
                        AddExcerpts(eDoc, searchResultManager, qParams, xmlTextWriter, ref excerptCount, out hitCount, out hitCountStillExist);
                    } // if (eDoc != null)
                    // The cursor always moves past the written row, so the next call starts at the
                    // row after it.
                    FoundEOF = !MoveNext();
                    currentValue = GetCurrentSortValue();
                } while (hitCountStillExist == true && (currentValue == lastValue && FoundEOF == false));
            } // if (!EOF())
        } // WriteSearchResultsCurrentElement
        
        /// <summary>
        /// Dispatches by type: files and attachments go to AddEFileExcerpts, e-mails go to
        /// AddEMailExcerpts, and any other type throws.
        /// </summary>
        void AddExcerpts(SLTData.IEDoc eDoc, SearchResultManager searchResultManager, QueryParameters qParams, XmlTextWriter xmlTextWriter,  ref int excerptCount, out int hitCount, out bool boolExists)
        {
            boolExists = false;
            switch (eDoc.EDocType)
            {
                case SLTData.EDocTypeEnum.ETYPE_Efile:
                case SLTData.EDocTypeEnum.ETYPE_Attachment:
                    SLTData.IEFile eFile  = eDoc as SLTData.IEFile;
                    AddEFileExcerpts(eFile , searchResultManager, qParams, xmlTextWriter, ref excerptCount, out hitCount, out boolExists);
                    break;
                case SLTData.EDocTypeEnum.ETYPE_Email:
                    SLTData.IEMail eMail = eDoc as SLTData.IEMail;
                    AddEMailExcerpts(eMail, searchResultManager, qParams, xmlTextWriter, ref excerptCount, out hitCount, out boolExists);
                    break;
                default:
                    throw new System.Exception("Unhandled eDoc Queryable Type");
            }
        }

        /// <summary>
        /// Writes one EDoc element with its excerpts, using what GetFirstEFileExcerpt stored or
        /// else reading the text and running a new excerpter. When no excerpt results, a single
        /// Excerpt with range "None" carries a message.
        /// </summary>
        void AddEFileExcerpts(SLTData.IEFile eFile, SearchResultManager searchResultManager, QueryParameters qParams, XmlTextWriter xmlTextWriter, ref int excerptCount, out int hitCount, out bool boolExists)
        {

            // The source is decided once, at entry: stored results (a message or queued excerpts)
            // or a fresh search.
            bool blnExcerpt = (m_ExcerptMsg.Length > 0 || ((m_Excerpts != null) && (m_Excerpts.Count > 0)));
            boolExists = false;

            //for each row in this object (each row is an eDoc)
            hitCount = 0;

            string eDocID     = eFile.UniqueID;
            SLTData.EDocTypeEnum  eDocType  = eFile.EDocType;
            string docsMedia = string.Empty;
            // The media label is lower-cased when written, so "eDoc" appears as "edoc".
            switch (eDocType)
            {
                case SLTData.EDocTypeEnum.ETYPE_Attachment:
                    docsMedia = "Attachment";
                    break;
                case SLTData.EDocTypeEnum.ETYPE_Efile:
                    docsMedia = "eDoc";
                    break;
                case SLTData.EDocTypeEnum.ETYPE_Email:
                    docsMedia = "Email";
                    break;
            }

            string filePath = eFile.FilePath;

            int absLine = 0, logLine = 0, logPage = 0;
            short radius = -1;
            SLTSearch.IExcerpt excerpt = null;
            SLTSearch.IExcerpter excerpter = null;

            bool boolFound = false;

            string textExtract = string.Empty;

            // Grab the excerpts. They've already been found
            if (blnExcerpt)
            {
                // Excerpts stored while checking the hit are written from the list,
                // unless a message replaces them
                if (m_ExcerptMsg.Length == 0)
                {
                    // The first queued excerpt is taken from the front; the loop below takes the
                    // rest from the list in order. A stored message keeps excerpt null, so the
                    // message branch writes it instead.
                    excerpt = (SLTSearch.IExcerpt)m_Excerpts[0];
                    m_Excerpts.RemoveAt(0);
                }
            }
            else
            {
                try
                {
                    textExtract = GetEDocTextExtractForRow(SLTData.TextExtractTypeEnum.TET_Ansi);	
				
                } // try
                catch (System.Runtime.InteropServices.COMException e)
                {
                    // An unreadable file leaves the text empty, which leads to the extension
                    // message below; other COM errors are rethrown.
                    if (e.ErrorCode != -2133065716) // This happens when the unable to read eFile
                    {
                        throw e;
                    } // if
                } // catch
                
                if (textExtract.Length > 0)
                {
                    SLTMain.SearchSettings searchSettings = m_CaseInfo.SearchSettings();
                    SLTMain.ProximityModeEnum proximityMode = searchSettings.ProximityMode;
                    SLTSearch.ProximityModeEnum snPModeEnum = SLTSearch.ProximityModeEnum.enPMDontExceed;
                    switch (proximityMode)
                    {
                        case SLTMain.ProximityModeEnum.proximityModeStandard:
                            snPModeEnum = SLTSearch.ProximityModeEnum.enPMWords;
                            break;
                        default:
                        case SLTMain.ProximityModeEnum.proximityModeSimple:
                            snPModeEnum = SLTSearch.ProximityModeEnum.enPMDontExceed;
                            break;
                    } // switch

                    // In the quicksearch string, we use '~T' to signify unspecified text fields.
                    // We need to translate this into unicode for the Excerpter's benefit.
                    string translated = m_TextDocument.TranslateQueryString(qParams.AnyText);

                    // Check to ensure that we're actually searchings something
                    if (translated.Length > 0)
                    {
                        // Reported back so that WriteSearchResultsCurrentElement can continue to
                        // the next row with the same sort value.
                        boolExists = true;
      
                        int proximity = searchSettings.AndProximity;
                        radius = searchSettings.Radius;

                        excerpter = new SLTSearch.ExcerpterClass();
                        SLTSearch.ITextFormatSpec textFormat = new SLTSearch.TextFormatSpecClass();
                        textFormat.PageBreakMode = SLTSearch.PageBreakModeEnum.enPMKeepPageBreaks;
                        textFormat.LineNumberingMode = SLTSearch.LineNumberingModeEnum.enProcessLineNumbers;
                        excerpter.TextFormat = textFormat as SLTSearch.TextFormatSpec;
                        excerpter.ExcerptEncoding = SLTSearch.EncodingEnum.enEnca_Unicode;
                        excerpter.ProximityMode = snPModeEnum;
                        excerpter.Proximity = proximity;
                        excerpter.SearchString = translated;

                        excerpter.SetTextString(textExtract);

                        excerpt = excerpter.GetExcerpt(radius, (short)0, true, "<Hit>", "</Hit>");
                        if (excerpt == null)
                        {
                            // The search ran but matched nothing, which selects the "not found"
                            // message rather than the extension one.
                            boolFound = true;
                        }
                    }  
                } // if (textExtract.Length > 0)
            }

            //write eDoc element for this Document
            xmlTextWriter.WriteStartElement("EDoc");
            xmlTextWriter.WriteAttributeString("id", eDocID);
            xmlTextWriter.WriteAttributeString("title", eDocID);
            CultureInfo culture = CultureFormatProvider.Instance().Culture;
            // The row's position comes from Position() and is written with the configured culture.
            xmlTextWriter.WriteAttributeString("absolutePosition", Position().ToString(culture));
            xmlTextWriter.WriteAttributeString("fileName", filePath);
            xmlTextWriter.WriteAttributeString("eDocsMedia", docsMedia.ToLower(culture));



            // No excerpt available, write a message instead
            if (excerpt == null)
            {
                // The message case still counts as one excerpt and one hit.
                excerptCount++;
                hitCount = 1;

                string fileExtension = string.Empty;
                fileExtension = filePath.Substring(filePath.LastIndexOf('.') + 1);
                xmlTextWriter.WriteStartElement("Excerpt");
                xmlTextWriter.WriteAttributeString("excerptItem", excerptCount.ToString(culture));
                xmlTextWriter.WriteAttributeString("range", "None");
                // A stored message is used first and then cleared so it is shown once. Otherwise
                // "not found" is written if the search ran, and the extension note if the text was
                // empty or unreadable or the search string was empty.
                if (m_ExcerptMsg.Length > 0)
                {
                    xmlTextWriter.WriteString(m_ExcerptMsg);
                    m_ExcerptMsg = string.Empty;
                }
                else if (boolFound)
                {
                    xmlTextWriter.WriteString("Excerpt for this record not found");
                }
                else
                {
                    // The extension is taken after the last dot and upper-cased, so "scan.tif"
                    // gives "TIF".
                    xmlTextWriter.WriteString("Unable to retrieve excerpt for files with extension " + fileExtension.ToUpper(culture));
                }
                
                xmlTextWriter.WriteEndElement();
                // The row is registered with the result manager once, with a hit count of 1.
                searchResultManager.AddEDoc(xmlTextWriter, GetCurrentSortValue(), eDocID, this, hitCount);
            }
            //for each excerpt found
            while (excerpt != null)
            {
                //make sure the object has been positioned on the next action

                excerptCount++;
                // we get the excerpt text, which is what was found on each page
                // and treat it as one page
                string excerptText = excerpt.Text;
                // Page, line and absolute line all describe where the hit starts, not where the
                // excerpt text starts.
                SLTSearch.TextPosition excerptStartLocation = excerpt.HitStartLocation;
                logPage =   excerptStartLocation.LogicalPageNum;
                //we need to access logical line number to display the page line
                logLine =   excerptStartLocation.LogicalLineNum;
                //we need to access the absolute line number to set the anchor
                absLine = excerptStartLocation.AbsoluteLineNum;
                
                //write excerpt element for this excerpt
                xmlTextWriter.WriteStartElement("Excerpt");
                xmlTextWriter.WriteAttributeString("page", logPage.ToString(culture));
                xmlTextWriter.WriteAttributeString("line", logLine.ToString(culture));
                xmlTextWriter.WriteAttributeString("absLine", absLine.ToString(culture));

                xmlTextWriter.WriteAttributeString("excerptItem", excerptCount.ToString(culture));
                int exhitCount = 0;
                // Writes the excerpt's lines without notes and reports how many hits those lines
                // contain.
                m_TextDocument.AddLinesToExcerpt(xmlTextWriter, excerptText, logLine, absLine, TextDocument.NoteInclude.DoNotIncludeNotes, out exhitCount);
                // Overwritten for each excerpt, so the out value holds the last excerpt's count.
                hitCount = exhitCount;
                //end write excerpt element for this excerpt
                xmlTextWriter.WriteEndElement();
                // Registered once per excerpt, each time with that excerpt's own hit count.
                searchResultManager.AddEDoc(xmlTextWriter, GetCurrentSortValue(), eDocID, this, hitCount);
                // The next excerpt comes from the source chosen at entry: the stored list, or
                // another call on this method's excerpter.
                if (blnExcerpt)
                {
                    if (m_Excerpts.Count > 0)
                    {
                        excerpt = (SLTSearch.IExcerpt)m_Excerpts[0];
                        m_Excerpts.RemoveAt(0);
                    }
                    else
                        excerpt = null;
                }
                else
                    excerpt = excerpter.GetExcerpt(radius, (short)0, true, "<Hit>", "</Hit>");
            }
            // Closes the EDoc element in both the message case and the excerpt case.
            xmlTextWriter.WriteEndElement();  //EDoc element
        }

        /// <summary>
        /// Writes an EDoc with the e-mail headers and searches the body for excerpts. If the
        /// translated search string is empty, nothing is written and the outs stay 0 and false.
        /// </summary>
        void AddEMailExcerpts(SLTData.IEMail eMail, SearchResultManager searchResultManager, QueryParameters qParams, XmlTextWriter xmlTextWriter, ref int excerptCount, out int hitCountStored, out bool boolExists)
        {
            boolExists = false;

            //for each row in this object (each row is an eDoc)
            hitCountStored = 0;

            string eDocID = eMail.UniqueID;
            SLTData.EDocTypeEnum eDocType = eMail.EDocType;
            string docsMedia = string.Empty;
            switch (eDocType)
            {
                case SLTData.EDocTypeEnum.ETYPE_Attachment:
                    docsMedia = "Attachment";
                    break;
                case SLTData.EDocTypeEnum.ETYPE_Efile:
                    docsMedia = "eDoc";
                    break;
                case SLTData.EDocTypeEnum.ETYPE_Email:
                    docsMedia = "Email";
                    break;
            }

            int absLine = 0, logLine = 0, logPage = 0;
            SLTMain.SearchSettings searchSettings = m_CaseInfo.SearchSettings();

            // In the quicksearch string, we use '~T' to signify unspecified text fields.
            // We need to translate this into unicode for the Excerpter's benefit.
            string translated = m_TextDocument.TranslateQueryString(qParams.AnyText);

            // Check to ensure that we're actually searchings something
            if (translated.Length > 0)
            {
                boolExists = true;
                short radius = searchSettings.Radius;
                SLTSearch.IExcerpter excerpter;
                excerpter = new SLTSearch.ExcerpterClass();
                SLTSearch.ITextFormatSpec textFormat = new SLTSearch.TextFormatSpecClass();
                textFormat.PageBreakMode = SLTSearch.PageBreakModeEnum.enPMKeepPageBreaks;
                textFormat.LineNumberingMode = SLTSearch.LineNumberingModeEnum.enProcessLineNumbers;
                excerpter.TextFormat = textFormat as SLTSearch.TextFormatSpec;
                excerpter.ExcerptEncoding = SLTSearch.EncodingEnum.enEnca_Unicode;
                // Proximity mode and value are fixed here rather than read from the case's
                // settings, unlike the file path; only the radius comes from the settings.
                excerpter.ProximityMode = SLTSearch.ProximityModeEnum.enPMDontExceed;
                excerpter.Proximity = -1;
                excerpter.SearchString = translated;
                SLTSearch.IExcerpt excerpt;

                CultureInfo culture = CultureFormatProvider.Instance().Culture;

                //write eDoc element for this Document
                xmlTextWriter.WriteStartElement("EDoc");
                xmlTextWriter.WriteAttributeString("id", eDocID);
                xmlTextWriter.WriteAttributeString("title", eDocID);
                xmlTextWriter.WriteAttributeString("absolutePosition", Position().ToString(culture));
                xmlTextWriter.WriteAttributeString("eDocsMedia", docsMedia.ToLower(culture));
                // Headers are written inside EDoc before any Excerpt, so each listed e-mail shows
                // its sender, recipients and subject.
                WriteEmailHeaders(eMail, xmlTextWriter);

                string bodyText = eMail.Body;
                if (bodyText.Length > 0)
                {
                    excerpter.SetTextString(bodyText);
                    excerpt = excerpter.GetExcerpt(radius, (short)0, true, "<Hit>", "</Hit>");

                    // The match lies outside the body, so a note line is written, followed by the
                    // start of the body as a preview.
                    if (excerpt == null)
                    {
                        excerptCount++;
                        // Nothing found in body, so show part of the body if anything is there
                        
                        hitCountStored = 1;
                        
                        xmlTextWriter.WriteStartElement("Excerpt");
                        xmlTextWriter.WriteStartElement("Line");
                        xmlTextWriter.WriteAttributeString("range", "None");
                        xmlTextWriter.WriteString("The search phrase was found in a field other than the eMail body.");
                        xmlTextWriter.WriteEndElement();
                        string body = bodyText;
                        // A body over 200 characters is cut to 200, then back to its last space,
                        // and "..." is added. A 300-character body whose last space within the
                        // first 200 is at index 187 keeps 187 characters; with no space all 200
                        // are kept.
                        if (body.Length > 200)
                        {
                            body = body.Substring(0, 200);
                            // look for a space for a nicer truncation
                            int newLine = body.LastIndexOf(' ');
                            if (newLine < 0) newLine = body.Length;
                            body = body.Substring(0, newLine) + "...";
                        }

                        // Splits on CRLF only; each piece becomes one Line element.
                        string[] bodySplit = Regex.Split(body, "\r\n");
                        for (int j = 0, len = bodySplit.Length; j < len; j++)
                        {
                            xmlTextWriter.WriteElementString("Line", bodySplit[j]);
                        }
                        xmlTextWriter.WriteEndElement();
                        searchResultManager.AddEDoc(xmlTextWriter, GetCurrentSortValue(), eDocID, this, hitCountStored);
                    } // if (excerpt == null)
                    //for each excerpt found
                    while (excerpt != null)
                    {
                        excerptCount++;
                        //make sure the object has been positioned on the next action
                        // we get the excerpt text, which is what was found on each page
                        // and treat it as one page
                        string excerptText = excerpt.Text;
                        SLTSearch.TextPosition excerptStartLocation = excerpt.HitStartLocation;
                        logPage = excerptStartLocation.LogicalPageNum;
                        //we need to access logical line number to display the page line
                        logLine = excerptStartLocation.LogicalLineNum;
                        //we need to access the absolute line number to set the anchor
                        absLine = excerptStartLocation.AbsoluteLineNum;

                        //write excerpt element for this excerpt
                        xmlTextWriter.WriteStartElement("Excerpt");
                        xmlTextWriter.WriteAttributeString("page", logPage.ToString(culture));
                        xmlTextWriter.WriteAttributeString("line", logLine.ToString(culture));
                        xmlTextWriter.WriteAttributeString("absLine", absLine.ToString(culture));

                        xmlTextWriter.WriteAttributeString("excerptItem", excerptCount.ToString(culture));
                        int exhitCount = 0;
                        m_TextDocument.AddLinesToExcerpt(xmlTextWriter, excerptText, logLine, absLine, TextDocument.NoteInclude.DoNotIncludeNotes, out exhitCount);
                        hitCountStored = exhitCount;
                        //end write excerpt element for this excerpt
                        xmlTextWriter.WriteEndElement();
                        searchResultManager.AddEDoc(xmlTextWriter, GetCurrentSortValue(), eDocID, this, hitCountStored);

                        excerpt = excerpter.GetExcerpt(radius, (short)0, true, "<Hit>", "</Hit>");
                    } // while (excerpt != null)
                } // if (bodyText.Length > 0)

                xmlTextWriter.WriteEndElement();  //EDoc element

                // An e-mail with an empty body still reports one hit. The running excerptCount is
                // likewise lifted to at least 1.
                hitCountStored = hitCountStored < 1 ? 1 : hitCountStored;
                excerptCount = excerptCount < 1 ? 1 : excerptCount;
            } // if (translated.Length > 0)
        } // AddEMailExcerpts
    } // Class: Edoc

}
