/*
 * Converts a case organizer HTML file into an XML tree of nested Outline elements, and appends new
 * excerpt entries to that same file. Outline entries in the file are marked with SUMTAG comment
 * lines. Reading starts at GetXmlDocument, which adds font settings from the case's SW.INI and
 * then turns each outline or link line into an Outline element placed by its level, with links
 * gated by the caller's permissions. The Append methods build an HTML fragment of a level-2 header
 * and level-3 excerpt lines in the same marker format the reader parses. They write it before the
 * closing BODY tag while a file lock is held.
 */
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using SLTMain;
using Midania.Utilities.Tracking;
using Midania.Xml;
using VELRONOR;
using BELDEVIK;
using SLTTRANSCRIPTLib;

namespace Midania.BusinessLogic
{
    /// <summary>
    /// The uniqueid counter is the only instance state, so ids keep rising across repeated
    /// GetXmlDocument calls on one instance.
    /// </summary>
    public class CaseOrganizer : BusinessLogicBase
    {
        public CaseOrganizer() : base()
        {
            m_UniqueID = 0;
        }
        /// <summary>
        /// Public entry point for reading: caseOrgFile is the HTML file to parse, and caseInfo
        /// supplies both the case path used to find fonts and the permissions used to filter links.
        /// </summary>
        public XmlDocument GetXmlDocument(String caseOrgFile, CaseInformation caseInfo)
        {
            return CreateXmlDocumentFromCaseOrganizerHtmlFile(caseOrgFile, caseInfo);
        }
        /// <summary>
        /// Adds one font element holding the excerpt, category and comment font strings, read from
        /// the Font key of the three CaseOrg sections of the case's SW.INI.
        /// </summary>
        private void AddFontInformation(ref XmlDocument theDoc, XmlElement theRoot, String caseDir)
        {
            // The INI file lives two folders above caseDir: for D:\Cases\Alpha\Stamp\CaseOrg the
            // last two backslashes trim the path to D:\Cases\Alpha, and then \Profiles\SW.INI is
            // appended. The path needs at least two backslashes for this index math to work.
            int dirInd1 = caseDir.LastIndexOf("\\"); //strip off \CaseOrg
            int dirInd2 = caseDir.LastIndexOf("\\", (dirInd1 - 1)); //strip off date stamp folder
            caseDir = caseDir.Substring(0, dirInd2);
            caseDir += "\\Profiles\\SW.INI";

            IniFile iniFile = new IniFile(caseDir);
            XmlElement fontElement = CreateElement(theDoc, "font");

            String strValue = iniFile.GetPrivateProfileString("CaseOrgExcerpt", "Font");
            AddAttribute(theDoc, fontElement, "excerpt", strValue);
            strValue = iniFile.GetPrivateProfileString("CaseOrgCategory", "Font");
            AddAttribute(theDoc, fontElement, "category", strValue);
            strValue = iniFile.GetPrivateProfileString("CaseOrgComment", "Font");
            AddAttribute(theDoc, fontElement, "comment", strValue);
            
            theRoot.AppendChild(fontElement);
        }
        /// <summary>
        /// Reads the file line by line and handles three kinds of line. An outline marker line
        /// becomes a new Outline element. A link marker line becomes an Outline whose text comes
        /// from the same line or from the next outline line. Any other line only tracks whether a
        /// PRE block is open. Each new Outline is placed by comparing its level with the previous
        /// one, and the CaseOrganizer root is attached to the document only after the whole file is
        /// read.
        /// </summary>
        private XmlDocument CreateXmlDocumentFromCaseOrganizerHtmlFile(String caseOrgFile, CaseInformation caseInfo)
        {
            XmlDocument returnValue = CreateDocument();
            XmlElement co = CreateElement(returnValue, "CaseOrganizer");
            // The font element becomes the first child of the root, ahead of any Outline.
            AddFontInformation(ref returnValue, co, caseInfo.Path);

            
            FileStream fileStream = new FileStream(caseOrgFile, FileMode.Open, FileAccess.Read, FileShare.Read);
            StreamReader streamReader = new StreamReader(fileStream);
            streamReader.BaseStream.Seek(0, SeekOrigin.Begin);
            String strLine = String.Empty;
            String strAttrib = String.Empty;
            // Level of the latest outline. It stays unchanged across non-outline lines, so
            // prevOutlineIndex always compares one outline level with another.
            int outlineIndex = -1;
            int prevOutlineIndex = -1;
            int matchIndex = -1;
            bool bIsOutline = false;
            // Set by a line holding <PRE> and cleared by one holding </PRE>. It is passed to the
            // attribute parser so that outlines inside a PRE block get preformatted="1".
            bool bIsPreFormatted = false;
            Permissions perms = caseInfo.Permissions();
            // Without the link right, link lines still yield an Outline, just with no link
            // attribute.
            bool bHasCaseOrgLinkRmkRight = perms.HasRight(RemotePermissionEnum.Case_Organizer_Link);
            // Most recently placed Outline, or the root before the first one; each new element is
            // placed relative to it.
            XmlElement currentElement = co;
            XmlElement newOutline = null;
            while (streamReader.Peek() > -1)
            {
                strLine = streamReader.ReadLine();
                if (strLine.StartsWith(m_outline))
                {
                    bIsOutline = true;
                    newOutline = CreateElement(returnValue, "Outline");
                    AddUniqueIdentifierIfNecessary(ref returnValue, ref newOutline);
                    outlineIndex = AddOutlineAttributesToElement(ref returnValue, ref newOutline, strLine, bIsPreFormatted);
                }
                else if (strLine.StartsWith(m_link))
                {
                    bIsOutline = true;
                    newOutline = CreateElement(returnValue, "Outline");
                    AddUniqueIdentifierIfNecessary(ref returnValue, ref newOutline);
                    // The text between the LINK prefix and the first '>' is the link target. For a
                    // line written by AppendToCaseOrganizer, such as <!SUMTAG LINK
                    // dir\doc.SumOcb></PRE>, the target is dir\doc.SumOcb.
                    strLine = strLine.Substring(m_link.Length, (strLine.Length - m_link.Length));
                    matchIndex = strLine.IndexOf(">");
                    strAttrib = strLine.Substring(0, matchIndex);
                    if (bHasCaseOrgLinkRmkRight)
                    {
                        WriteCaseOrganizerLinks(caseInfo, perms, returnValue, newOutline, strAttrib);
                    }
                    matchIndex += 1; //skip over '>'
                    strAttrib = strLine.Substring(matchIndex, (strLine.Length - matchIndex));
                    // If an outline marker follows the '>' on the same line, it is parsed at once.
                    // Otherwise lines are consumed up to the next outline marker, which supplies
                    // the text and the level.
                    if (strAttrib.StartsWith(m_outline))
                    {
                        outlineIndex = AddOutlineAttributesToElement(ref returnValue, ref newOutline, strAttrib, bIsPreFormatted);
                    }
                    else
                    {
                        if (strAttrib.IndexOf(preOpen) != -1)
                        {
                            bIsPreFormatted = false;
                        }
                        // Lines skipped here are not checked for PRE tags. For entries written by
                        // AppendToCaseOrganizer, this loop skips the </DL> line and reaches the
                        // level-2 header line. If the file ends first, the Outline is still placed
                        // using the previous outlineIndex.
                        bool foundOutlineLine = false;
                        while (streamReader.Peek() > -1 && !foundOutlineLine)
                        {
                            strLine = streamReader.ReadLine();
                            if (strLine.StartsWith(m_outline))
                            {
                                foundOutlineLine = true;
                                outlineIndex = AddOutlineAttributesToElement(ref returnValue, ref newOutline, strLine, bIsPreFormatted);
                            }
                        }
                    }
                }
                else
                {
                    // A line holding both tags, such as <PRE>text</PRE>, ends with the flag
                    // cleared because the close test runs second.
                    if (strLine.IndexOf(preOpen) != -1)
                    {
                        bIsPreFormatted = true;
                    }
                    if (strLine.IndexOf(preClose) != -1)
                    {
                        bIsPreFormatted = false;
                    }
                    bIsOutline = false;
                }
                if (newOutline != null)
                {
                    if (bIsOutline) //contiguous non-outline lines should be skipped
                    {
                        // Same or shallower level: climb prevOutlineIndex - outlineIndex
                        // ancestors, starting from the current element's parent. Example: previous
                        // level 3 and new level 2 give one step, from the level-2 parent to its
                        // level-1 parent, so the new node becomes a sibling of the old level-2
                        // node. Equal levels give zero steps, making the new node a sibling of the
                        // current one.
                        if (outlineIndex <= prevOutlineIndex)
                        {
                            XmlNode parent = currentElement.ParentNode;
                            int parentDepth = prevOutlineIndex - outlineIndex;
                            for (int i = 0; i < parentDepth; i++)
                            {
                                // The climb stops at an element whose parent is the CaseOrganizer
                                // root, and the new node is appended there.
                                if (parent.ParentNode.LocalName.Equals("CaseOrganizer"))
                                {
                                    break;
                                }
                                parent = parent.ParentNode;
                            }
                            parent.AppendChild(newOutline);
                        }
                        else
                        {
                            // Deeper level: the new node nests under the current element whatever
                            // the size of the jump, for example level 0 followed by level 2.
                            currentElement.AppendChild(newOutline);
                        }
                        currentElement = newOutline;
                    }
                }
                // Updated on every line; on non-outline lines it simply copies the unchanged
                // level.
                prevOutlineIndex = outlineIndex;
            }

            streamReader.Close();
            fileStream.Close();
            returnValue.AppendChild(co);
            return returnValue;
        }
        /// <summary>
        /// Adds a link attribute only when the target's extension, compared case-insensitively, is
        /// one of the three SUMTAG link types and the matching right is held. Any other target adds
        /// nothing.
        /// </summary>
        void WriteCaseOrganizerLinks(CaseInformation caseInfo, Permissions perms, XmlDocument returnValue, XmlElement currentElement, String attribs)
        {
            CultureInfo culture = CultureFormatProvider.Instance().Culture;
            // Image links need both the image link right and the image search right.
            bool bHasImageSearchRight = perms.HasRight(RemotePermissionEnum.Case_Organizer_Link_image) && perms.HasRight(RemotePermissionEnum.Image_Search);
            bool bHasTextSearchRight = perms.HasRight(RemotePermissionEnum.PermOcrRead);
            bool bHasContextualSearchRight = perms.HasRight(RemotePermissionEnum.Contextual_Search);
            String strLowerAttribs = attribs.ToLower(culture);
            if (strLowerAttribs.EndsWith(TranLinkExt.ToLower(culture)))
            {
                TranscriptCollection transCol = null;
                if (bHasContextualSearchRight)
                {
                    if (transCol == null)
                    {
                        transCol = caseInfo.TranscriptCollection();
                        transCol.NumberOfTranscripts(caseInfo);
                    }
                    // The text before the first '(' is taken as the transcript's relative path and
                    // replaced by the transcript ID. For example, dir\dep.ptx(12).SumTrn keeps
                    // (12).SumTrn after the ID.
                    int ind = attribs.IndexOf("(");
                    String relPath = attribs.Substring(0, ind);
                    // Any exception from the ID lookup or the existence check drops the link
                    // silently, leaving the Outline without a link attribute.
                    try
                    {
                        String id = transCol.GetTranscriptIDFromPath(relPath);
                        transCol.get_NamedItem(id); //validate if the transcript exists
                        attribs = attribs.Replace(relPath, id);
                        AddAttribute(returnValue, currentElement, "link", attribs);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            else if (strLowerAttribs.EndsWith(OcrLinkExt.ToLower(culture)))
            {
                if (bHasTextSearchRight)
                {
                    AddAttribute(returnValue, currentElement, "link", attribs);
                }
            }
            else if(strLowerAttribs.EndsWith(ImageLinkExt.ToLower(culture))) 
            {
                if (bHasImageSearchRight)
                {
                    AddAttribute(returnValue, currentElement, "link", attribs);
                }
            }
        }
        /// <summary>
        /// Reads the space-separated fields before the first '&gt;' by position: 0 level, 1
        /// contextLine, 3 font, 4 bitmap, 5 expand, 6 color; position 2, the [@] token, is ignored.
        /// Empty tokens from doubled spaces still use up a position. For "2 0 [@] 0 3 1&gt;",
        /// written for a transcript excerpt, this gives level 2, contextLine 0, font 0, bitmap 3
        /// and expand 1. Returns the level, or 0 when the first token is empty.
        /// </summary>
        private int AddOutlineAttributesToElement(ref XmlDocument theDoc, ref XmlElement element, String line, bool bPreFormatted)
        {
            CultureInfo culture = CultureFormatProvider.Instance().Culture;
            // Could be a Color Hex value delim by Comma
            // 0 0 [@] 0 1 12393 Boolean 0 Color String 0/ Color Value>
            String[] outlineArray = null;
            String strTemp = String.Empty;
            String strValue = String.Empty;
            char[] delim = new char[] { ' ' };
            int outlineLevel = 0;
            int matchIndex = -1;
            // lose the outline tag prefix
            line = line.Substring(m_outline.Length, (line.Length - m_outline.Length));
            // Retrieve ContextLine/ Description
            matchIndex = line.IndexOf(">");
            // The text after the marker needs a '>', which separates the field list from the
            // description.
            strTemp = line.Substring(0, matchIndex);
            // split the line by spaces 
            outlineArray = strTemp.Split(delim);
            int length = outlineArray.Length;
            for (int i = 0; i < length; i++)
            {
                strValue = outlineArray[i].Trim();
                if (strValue.Length > 0)
                {
                    switch (i)
                    {
                        case 0:
                            // A non-numeric level token makes Convert throw, which ends the whole
                            // parse.
                            outlineLevel = System.Convert.ToInt32(strValue, culture);
                            AddAttribute(theDoc, element, "level", outlineLevel.ToString(culture));
                            break;
                        case 1:
                            AddAttribute(theDoc, element, "contextLine", strValue);
                            break;
                        case 3:
                            AddAttribute(theDoc, element, "font", strValue);
                            break;
                        case 4:
                            AddAttribute(theDoc, element, "bitmap", strValue);
                            break;
                        case 5:
                            AddAttribute(theDoc, element, "expand", strValue);
                            break;
                        case 6:
                            AddAttribute(theDoc, element, "color", GetHexColorFromNameOrRGB(strValue));
                            break;
                    }
                }
            }
            // Description text starts after the first OUTLINE tag
            matchIndex += 1; // discount the '>'
            strTemp = line.Substring(matchIndex, (line.Length - matchIndex));
            // Scan for <tags> for formatting
            strTemp = AddOutlineFormattingFromHtml(ref theDoc, ref element, strTemp, "header", "2", h2Open, h2Close, true);
            strTemp = AddOutlineFormattingFromHtml(ref theDoc, ref element, strTemp, "header", "3", h3Open, h3Close, true);
            strTemp = AddOutlineFormattingFromHtml(ref theDoc, ref element, strTemp, "italic", "1", iOpen, iClose, true);
            strTemp = AddOutlineFormattingFromHtml(ref theDoc, ref element, strTemp, "preformatted", "1", preOpen, preClose, true);
            strTemp = AddOutlineFormattingFromHtml(ref theDoc, ref element, strTemp, "definitionList", "1", dlOpen, dlClose, false);
            // Sets preformatted from the block state of the surrounding lines. Excerpt lines
            // written after <LI><PRE> get it even though their own text has no PRE tag.
            if(bPreFormatted)
            {
                AddAttribute(theDoc, element, "preformatted", "1");
            }
            // Set the inner text
            element.InnerText = ExtractInnerText(strTemp);
            return outlineLevel;
        }
        /// <summary>
        /// Removes the first openTag in line, then the first closeTag in what remains, adding
        /// attrName=attrValue when an open tag is found and bAddAttribute is true. A close tag with
        /// no open tag is left in place. Matching is case-sensitive.
        /// </summary>
        private String AddOutlineFormattingFromHtml(ref XmlDocument theDoc, ref XmlElement element, String line, String attrName, String attrValue, String openTag, String closeTag, bool bAddAttribute)
        {
            int matchIndex = line.IndexOf(openTag);
            if (matchIndex != -1)
            {
                if(bAddAttribute)
                {
                    AddAttribute(theDoc, element, attrName, attrValue);
                }
                line = line.Substring(0, matchIndex) + line.Substring((matchIndex + openTag.Length), (line.Length - (matchIndex + openTag.Length)));
                matchIndex = line.IndexOf(closeTag);
                if (matchIndex != -1)
                {
                    line = line.Substring(0, matchIndex) + line.Substring((matchIndex + closeTag.Length), (line.Length - (matchIndex + closeTag.Length)));
                }
            }
            return line;
        }
        /// <summary>
        /// Pre-increments the instance counter, so the first id is 1. An element that already has a
        /// non-empty uniqueid keeps it.
        /// </summary>
        private void AddUniqueIdentifierIfNecessary(ref XmlDocument theDoc, ref XmlElement element)
        {
            if (element.GetAttribute("uniqueid").Length == 0)
            {
                CultureInfo culture = CultureFormatProvider.Instance().Culture;
                AddAttribute(theDoc, element, "uniqueid", (++m_UniqueID).ToString(culture));
            }
        }
        /// <summary>
        /// A comma list is read as decimal components, each written in lowercase hex without zero
        /// padding, so 255,0,128 gives ff080. Anything else is matched case-insensitively against
        /// the name table, and an unknown name gives 0000ff.
        /// </summary>
        private String GetHexColorFromNameOrRGB(String color)
        {
            CultureInfo culture = CultureFormatProvider.Instance().Culture;
            String strValue = String.Empty;
            if (color.IndexOf(',') != -1)
            {
                // Tag ends with a hex value (delimited by commas)
                String[] words = color.Split(',');
                StringBuilder builder = new StringBuilder();
                foreach (String word in words)
                {
                    // A non-numeric component makes Convert throw a FormatException.
                    int value = System.Convert.ToInt32(word, culture);
                    builder.Append(value.ToString("x", culture));
                }
                strValue = builder.ToString();
            }
            else
            {
                // Tag ends with a named value for background graphic or color
                // Example: Red == FF0000
                switch (color.ToLower(culture))
                {
                    case "black":
                        strValue = "000000";
                        break;
                    case "maroon":
                        strValue = "800000";
                        break;
                    case "green":
                        strValue = "008000";
                        break;
                    case "olive":
                        strValue = "808000";
                        break;
                    case "navy":
                        strValue = "000080";
                        break;
                    case "purple":
                        strValue = "800080";
                        break;
                    case "teal":
                        strValue = "008080";
                        break;
                    case "gray":
                        strValue = "808080";
                        break;
                    case "silver":
                        strValue = "c0c0c0";
                        break;
                    case "red":
                        strValue = "ff0000";
                        break;
                    case "lime":
                        strValue = "00ff00";
                        break;
                    case "yellow":
                        strValue = "ffff00";
                        break;
                    case "blue":
                        strValue = "0000ff";
                        break;
                    case "fuchsia":
                        strValue = "ff00ff";
                        break;
                    case "aqua":
                        strValue = "00ffff";
                        break;
                    case "white":
                        strValue = "ffffff";
                        break;
                    case "manila":
                        strValue = "ffffc0";
                        break;
                    case "redrope":
                        strValue = "ff8080";
                        break;
                    case "redweld":
                        strValue = "ff8080";
                        break;
                    case "light gray":
                        strValue = "a0a0a4";
                        break;
                    case "sea foam":
                        strValue = "c0dcc0";
                        break;
                    case "sky blue":
                        strValue = "a6caf0";
                        break;
                    case "vanilla":
                        strValue = "fffbf0";
                        break;
                    default:
                        strValue = "0000ff";
                        break;
                }
            }
            return strValue.ToLower(culture);
        }
        /// <summary>
        /// Copies the row at absolutePosition as one "Display: value" header line per visible
        /// field, then appends it as a grid or core entry headed by tableName. A field is visible
        /// when it has no showColumn attribute, or when showColumn is exactly "1".
        /// </summary>
        public bool AppendGridRowToCaseOrganizer(CaseInformation caseInfo, IDataSource ds, String caseOrgFile, String caseName, String username, String tableName, int absolutePosition, String dataSourceType)
        {
            if (ds == null)
            {
                throw new Exception("No Data Source Available to Copy to Case Organizer");
            }
            StringCollection headerStrings = new StringCollection();
            ds.Move(absolutePosition);
            RecordSetXmlGenerator recordsetInf = ds.GetRecordsetXmlGenerator((DefaultQuery)null, false);
            XmlDocument theDoc = CreateDocument();
            recordsetInf.GenerateRecordSetXml(theDoc, 1);
            XmlNamespaceManager nsmgr = CreateNamespaceManager(theDoc);
            String nodePath = String.Empty;
            nodePath += "//*/Recordset";
            nodePath += "/Fields";
            nodePath += "/Field";
            XmlNodeList fieldNodes = theDoc.SelectNodes(nodePath, nsmgr);
            if (fieldNodes != null && fieldNodes.Count > 0)
            {
                String strDisplay = String.Empty;
                String strPos = String.Empty;
                String strValue = String.Empty;
                XmlNode fieldNode = null;
                XmlNodeList valueNodes = null;
                int length = fieldNodes.Count;
                for (int i = 0; i < length; i++)
                {
                    strValue = String.Empty;
                    fieldNode = fieldNodes.Item(i);
                    bool bShowColumn = true;
                    XmlNode showColumnNode = fieldNode.Attributes.GetNamedItem("showColumn");
                    if(showColumnNode != null)
                    {
                        String showColumnValue = showColumnNode.InnerText;
                        bShowColumn = showColumnValue.Equals("1");
                    }
                    if(bShowColumn) 
                    {
                        // The display and pos attributes must exist on every visible field; pos
                        // selects that column's Value elements.
                        strDisplay = fieldNode.Attributes.GetNamedItem("display").InnerText;
                        strPos = fieldNode.Attributes.GetNamedItem("pos").InnerText;
                        nodePath = String.Empty;
                        nodePath += "//*/Rows";
                        nodePath += "/Row";
                        nodePath += ("/Value[@pos=\""+ strPos + "\"]");
                        valueNodes = theDoc.SelectNodes(nodePath, nsmgr);
                        if (valueNodes != null && valueNodes.Count > 0)
                        {
                            XmlNode valueNode = null;
                            int valueCount = valueNodes.Count;
                            // Only the last matching Value survives the loop, so with several rows
                            // the header shows the last row's value. A field with no Value gets an
                            // empty value after the colon.
                            for (int j = 0; j < valueCount; j++)
                            {
                                valueNode = valueNodes.Item(j);
                                strValue = valueNode.InnerText;
                            }
                        }
                        headerStrings.Add(strDisplay + ": " + ExtractInnerText(strValue));
                    }
                }
            }
            String searchType = String.Empty;
            // GridSearchResult maps to "grid", category 15; any other type is written as "core",
            // category 4.
            if (dataSourceType.Equals("GridSearchResult"))
            {
                searchType = "grid";
            }
            else
            {
                searchType = "core";
            }
            String linkText = String.Empty;
            // An image link is added only for a CoreDatabase source that reports an image and
            // names an imaging column. The field value plus .SumImg becomes the link target, which
            // the reader later checks against the image rights.
            if (ds is CoreDatabase && ds.HasImage())
            {
                String strImagingColumn = ds.GetImagingColumn();
                if (strImagingColumn.Length != 0)
                {
                    FieldValueFormatInfo info = new FieldValueFormatInfo(caseInfo);
                    linkText = ds.GetFieldValue(strImagingColumn, info);
                    linkText += ImageLinkExt;
                }
            }
            return AppendToCaseOrganizer(caseOrgFile, caseName, username, tableName, searchType, StringCollectionToArray(headerStrings), linkText);
        }
        /// <summary>
        /// If the text starts with &lt;font (in any case), returns what lies between the first
        /// '&gt;' and the first '&lt;' after the tag name. For example, &lt;font
        /// color=red&gt;Text&lt;/font&gt; has '&gt;' at 15 and '&lt;' at 20, giving Text. Any other
        /// text is returned unchanged, tags included.
        /// </summary>
        private String ExtractInnerText(String htmlText)
        {
            CultureInfo culture = CultureFormatProvider.Instance().Culture;
            String strValue = String.Empty;
            if (htmlText.ToLower(culture).StartsWith("<font"))
            {
                int fontOpenSz = "<font".Length;
                int start = htmlText.IndexOf(">", fontOpenSz) + 1;
                int end = htmlText.IndexOf("<", fontOpenSz);
                strValue += htmlText.Substring(start, (end - start));
            }
            else
            {
                strValue = htmlText;
            }
            return strValue;
        }
        public bool AppendTranscriptExcerptToCaseOrganizer(String caseOrgFile, String caseName, String username, String headerText, String excerptText, String linkText)
        {
            // Splits on CRLF only; a lone LF stays inside a line.
            String[] excerptStrings = Regex.Split(excerptText, "\r\n");
            // An empty header becomes "Excerpt: " plus up to 75 characters of the first excerpt
            // line. Leading whitespace is trimmed after the cut, so the result can be shorter than
            // 75 characters.
            if (headerText.Length == 0)
            {
                if (excerptStrings.Length > 0)
                {
                    headerText = "Excerpt: " + excerptStrings[0].Substring(0, Math.Min(75, excerptStrings[0].Length)).TrimStart();
                }
                else
                {
                    headerText = "Excerpt: " + excerptText.Substring(0, Math.Min(75, excerptText.Length)).TrimStart();
                }
            }
            // The .SumTrn suffix is what WriteCaseOrganizerLinks later uses to treat the target as
            // a transcript. An empty link stays empty, so no link line is written.
            if (linkText.Length != 0)
            {
                linkText += TranLinkExt;
            }
            return AppendToCaseOrganizer(caseOrgFile, caseName, username, headerText, "tran", excerptStrings, linkText);
        }
        /// <summary>
        /// Notes entries are category 9 and get no link suffix, so their link text is written
        /// exactly as passed.
        /// </summary>
        public bool AppendTranscriptNoteSearchResultToCaseOrganizer(String caseOrgFile, String caseName, String username, String headerText, String excerptText, String linkText)
        {
            String[] excerptStrings = Regex.Split(excerptText, "\r\n");
            return AppendToCaseOrganizer(caseOrgFile, caseName, username, headerText, "notes", excerptStrings, linkText);
        }
        /// <summary>
        /// Prefixes "Ocr " to the header and adds .SumOcb to a non-empty link, filing the entry as
        /// category 20.
        /// </summary>
        public bool AppendOcrBaseToCaseOrganizer(String caseOrgFile, String caseName, String username, String headerText, String excerptText, String linkText)
        {
            String[] excerptStrings = Regex.Split(excerptText, "\r\n");
            if (linkText.Length != 0)
            {
                linkText += OcrLinkExt;
            }
            return AppendToCaseOrganizer(caseOrgFile, caseName, username, "Ocr " + headerText, "ocr", excerptStrings, linkText);
        }
        /// <summary>
        /// Produces the same output as AppendOcrBaseToCaseOrganizer.
        /// </summary>
        public bool AppendOcrBaseSearchResultToCaseOrganizer(String caseOrgFile, String caseName, String username, String headerText, String excerptText, String linkText)
        {
            String[] excerptStrings = Regex.Split(excerptText, "\r\n");
            if (linkText.Length != 0)
            {
                linkText += OcrLinkExt;
            }
            return AppendToCaseOrganizer(caseOrgFile, caseName, username, "Ocr " + headerText, "ocr", excerptStrings, linkText);
        }
        /// <summary>
        /// OCR note entries keep the "Ocr " prefix but are filed under notes, category 9, with the
        /// link passed through unchanged.
        /// </summary>
        public bool AppendOcrBaseNoteSearchResultToCaseOrganizer(String caseOrgFile, String caseName, String username, String headerText, String excerptText, String linkText)
        {
            String[] excerptStrings = Regex.Split(excerptText, "\r\n");
            return AppendToCaseOrganizer(caseOrgFile, caseName, username, "Ocr " + headerText, "notes", excerptStrings, linkText);
        }
        /// <summary>
        /// eDoc entries share category 15 with grid rows and get no link suffix.
        /// </summary>
        public bool AppendEdocSearchResultToCaseOrganizer(String caseOrgFile, String caseName, String username, String headerText, String excerptText, String linkText)
        {
            String[] excerptStrings = Regex.Split(excerptText, "\r\n");
            return AppendToCaseOrganizer(caseOrgFile, caseName, username, "eDoc: " + headerText, "edoc", excerptStrings, linkText);
        }
        /// <summary>
        /// Builds the fragment the reader parses, in order: an optional link line; a level-2 header
        /// outline; a &lt;LI&gt;&lt;PRE&gt; line that turns on the preformatted state; one level-3
        /// outline per excerpt piece; and closing tags that turn the state off. Writes only while
        /// the file lock is held, and returns false without writing when the lock is not obtained.
        /// </summary>
        private bool AppendToCaseOrganizer(String caseOrgFile, String caseName, String username, String headerText, String excerptType, String[] excerptStrings, String linkText)
        {
            bool bSucceeded = false;
            CultureInfo culture = CultureFormatProvider.Instance().Culture;
            String htmlHeader = String.Empty;
            if (linkText.Length > 0)
            {
                // The link line ends with </PRE> and is followed by a </DL> line. The reader
                // therefore finds no outline marker after the '>' and scans ahead to the header
                // line below for this entry's text and level.
                htmlHeader += (m_link + linkText + "></PRE>\n</DL>\n");
            }
            //excerpt category attributes
            int attributeCategory = 0;
            String strExcerptLC = excerptType.ToLower(culture);
            switch(strExcerptLC)
            {
                case "tran":
                    attributeCategory = 3;
                    break;
                case "core":
                    attributeCategory = 4;
                    break;
                case "notes":
                    attributeCategory = 9;
                    break;
                case "grid":
                case "edoc":
                    attributeCategory = 15;
                    break;
                case "casevault":
                    attributeCategory = 19;
                    break;
                case "ocr":
                    attributeCategory = 20;
                    break;
                default:
                    attributeCategory = 0;
                    break;
            }
            // The header goes on level 2, with the category in the fifth field, which the reader
            // stores as bitmap. For example, an OCR entry writes 2 0 [@] 0 20 1.
            htmlHeader += (m_outline + "2 0 [@] 0 " + attributeCategory.ToString(culture) + " 1>");
            htmlHeader += "<DL><I>";
            htmlHeader += headerText + "</I>\r\n";
            htmlHeader += "<LI><PRE>\r\n";
            // Excerpt lines use level 3, so each becomes a child of the header when read back,
            // with 5 in the fifth field.
            String startRoot = m_outline + "3 0 [@] 0 5>";
            foreach (String excerptString in excerptStrings)
            {
                if (excerptString.Trim().Length > 0)
                {
                    // Each excerpt line is cut into pieces of at most 60 characters. Pieces after
                    // the first are indented with 12 spaces.
                    String[] shortenedExcerptStrings = SplitAndShortenLongExcerptStrings(excerptString, "\r\n", 60);
                    String thisString = String.Empty;
                    int length = shortenedExcerptStrings.Length;
                    for (int i = 0; i < length; i++)
                    {
                        thisString = shortenedExcerptStrings[i];
                        if (thisString.Trim().Length > 0)
                        {
                            if (i > 0)
                            {
                                thisString = "            " + thisString;
                            }
                            htmlHeader += startRoot + thisString + "\r\n";
                        }
                    }
                }
            }
            htmlHeader += "</PRE></LI></DL>\r\n";
            // The lock is taken for this one write and disposed at the end of the block.
            using (CaseOrganizerFileLocker fileLocker = new CaseOrganizerFileLocker(caseOrgFile, username))
            {
                if (fileLocker != null && fileLocker.IsLocked())
                {
                    WriteCaseOrgBody(caseOrgFile, caseName, htmlHeader);
                    bSucceeded = true;
                }
            }

            return bSucceeded;
        }
        /// <summary>
        /// Reads at most the last 1024 bytes of the file to locate the BODY tags. If neither tag is
        /// in that tail, the file is treated as new and written from position 0 with a head, a
        /// level-0 title outline and the fragment. Otherwise the fragment is written just before
        /// &lt;/BODY&gt;, followed by the old tail again.
        /// </summary>
        private void WriteCaseOrgBody(String caseOrgFile, String caseName, String htmlOutput)
        {
            StreamReader caseOrganizerFile = new StreamReader(File.OpenRead(caseOrgFile));
            long fileSize = caseOrganizerFile.BaseStream.Length;
            long numBytes = Math.Min(1024, fileSize);
            // Seek to the end of the file minus 1024 chars (or less)
            int index = Convert.ToInt32(caseOrganizerFile.BaseStream.Length - numBytes);
            int length = Convert.ToInt32(numBytes - 1);
            caseOrganizerFile.DiscardBufferedData();
            caseOrganizerFile.BaseStream.Seek(index, SeekOrigin.Begin);
            String htmlBody = caseOrganizerFile.ReadToEnd();
            caseOrganizerFile.Close();
            int htmlLen = htmlBody.Length;
            String outputString = String.Empty;
            String findTag = "<BODY>";
            int indexOfBodyTag = htmlBody.IndexOf(findTag);
            int indexOfBodyEndTag = htmlBody.IndexOf("</BODY>");
            if ((indexOfBodyTag == -1) && (indexOfBodyEndTag == -1))
            {
                // Create the title header
                int pos = caseOrgFile.LastIndexOf('\\') + 1;
                // The title is the file name without its folder and without the part from the last
                // .htm onward. For example, Notes.htm for case Alpha gives the heading "Notes for
                // Alpha".
                String title = caseOrgFile.Substring(pos, caseOrgFile.Length - pos);
                pos = title.LastIndexOf(".htm");
                if (pos != -1)
                {
                    title = title.Substring(0, pos);
                }
                String headerLine = title + " for " + caseName;
                outputString = "<HTML>\n<HEAD>";
                outputString += ("<TITLE>" + headerLine + "</TITLE>\n");
                outputString += "</HEAD>\n<BODY>\n";
                // The title outline uses level 0, so the level-2 headers added later nest beneath
                // it when the file is read back.
                String titleRoot = m_outline + "0 0 [@] 0 1><H2>";
                outputString += titleRoot + headerLine + "</H2>\n";
                // Write the excerpt information
                outputString += htmlOutput;
                // Write the end Tags 
                outputString += "</BODY>\n</HTML>";
                // Write the header and new excerpt
                StreamWriter headerFile = new StreamWriter(File.OpenWrite(caseOrgFile));
                headerFile.Write(outputString);
                headerFile.Flush();
                headerFile.Close();
            }
            else
            {
                // The tail from </BODY> to the end, for example </BODY>\n</HTML> at 15 characters,
                // is kept so it can be written back after the new fragment.
                length = Convert.ToInt32(htmlLen - indexOfBodyEndTag);
                // read in the rest of the html after our found index
                String restOfHtml = htmlBody.Substring(indexOfBodyEndTag, length);
                StreamWriter streamWriter = new StreamWriter(File.OpenWrite(caseOrgFile));
                // Seeks back by the tail's length counted in characters. When the tail is
                // single-byte text, the write starts on the < of </BODY> and overwrites the old
                // tail with fragment plus tail.
                streamWriter.BaseStream.Seek(-length, SeekOrigin.End);
                streamWriter.Write(htmlOutput + restOfHtml);
                // Flush and close
                streamWriter.Flush();
                streamWriter.Close();
            }
        }
        /// <summary>
        /// Splits on delimiterString as a regular expression and keeps pieces of up to
        /// maxLineLength characters. Longer pieces break at the last space at or before
        /// maxLineLength, dropping that one space; with no usable space, the cut falls at exactly
        /// maxLineLength. Example with 60: 50 letters, a space and 19 letters give two pieces, the
        /// 50 letters and the 19 letters.
        /// </summary>
        private String[] SplitAndShortenLongExcerptStrings(String originalString, String delimiterString, int maxLineLength)
        {
            String[] splitStrings = Regex.Split(originalString, delimiterString);
            StringCollection strColl = new StringCollection();
            String str = String.Empty;
            String remaining = String.Empty;
            int indx = -1;
            foreach (String strTemp in splitStrings)
            {
                if (strTemp.Length <= maxLineLength || strTemp.Length == 0)
                {
                    strColl.Add(strTemp);
                }
                else//length is > 60
                {
                    str = String.Empty;
                    remaining = strTemp;
                    indx = strTemp.LastIndexOf(" ", maxLineLength);
                    // A break at the space just after the first ": " is refused and replaced by a
                    // hard cut, so a label such as "Name: " does not end up alone as a piece.
                    if ((strTemp.IndexOf(": ") + 1) == indx) //don't split if ': '
                    {
                        indx = -1;
                    }
                    if (indx == -1) //split if a space was not found or we are splitting right after ': '
                    {
                        indx = Math.Min(maxLineLength, strTemp.Length);
                    }

                    do
                    {
                        str = remaining.Substring(0, indx); //if we hit else, we always want the full string
                        strColl.Add(str);
                        int skip = (indx < remaining.Length && remaining[indx] == ' ') ? 1 : 0;
                        if ((remaining.Length - indx - skip) > 0)//skip is because we don't want to include a right split space
                        {
                            remaining = remaining.Substring(indx + skip, ((remaining.Length - indx) - skip));
                            // A remainder shorter than maxLineLength is added as the last piece
                            // and ends the loop. A longer one gets its next break at the last
                            // space within range, or a hard cut at maxLineLength.
                            if (remaining.Length < maxLineLength)
                            {
                                strColl.Add(remaining);
                                indx = -1;
                            }
                            else
                            {
                                indx = remaining.LastIndexOf(" ", maxLineLength);
                                if (indx == -1)
                                {
                                    indx = maxLineLength;
                                }
                            }
                        }
                        else
                        {
                            indx = -1;
                        }
                    } while (indx != -1);
                }
            }
            return StringCollectionToArray(strColl);
        }
        /// <summary>
        /// Copies the collection into a new array in the same order; an empty collection gives an
        /// empty array.
        /// </summary>
        private String[] StringCollectionToArray(StringCollection strColl)
        {
            String[] arr = new String[strColl.Count];
            strColl.CopyTo(arr, 0);
            return arr;
        }
        /// <summary>
        /// Marker prefixes that start outline and link lines. The writer emits them and the reader
        /// matches them with StartsWith, case-sensitively.
        /// </summary>
        static readonly String m_outline = "<!SUMTAG OUTLINE ";
        static readonly String m_link = "<!SUMTAG LINK ";
        /// <summary>
        /// HTML tags that are stripped from outline text or tracked for the PRE block state. They
        /// are matched case-sensitively, so lowercase tags are left alone.
        /// </summary>
        static readonly String h2Open = "<H2>";
        static readonly String h2Close = "</H2>";
        static readonly String h3Open = "<H3>";
        static readonly String h3Close = "</H3>";
        static readonly String iOpen = "<I>";
        static readonly String iClose = "</I>";
        static readonly String preOpen = "<PRE>";
        static readonly String preClose = "</PRE>";
        static readonly String dlOpen = "<DL>";
        static readonly String dlClose = "</DL>";
        /// <summary>
        /// Link-target extensions, one per link type and permission check. The Append methods add
        /// them, and the reader tests them case-insensitively as suffixes.
        /// </summary>
        static readonly String TranLinkExt = ".SumTrn";
        static readonly String OcrLinkExt = ".SumOcb";
        static readonly String ImageLinkExt = ".SumImg";
        /// <summary>
        /// Per-instance source of uniqueid values; it is incremented before each use and reset only
        /// by construction.
        /// </summary>
        uint m_UniqueID = 0;
    }
}
