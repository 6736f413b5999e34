using System.IO;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml;
using Midania.BusinessLogic;
using Midania.Utilities.Tracking;
using Xunit;

namespace WebBlaze.Tests
{
    // Jobs 20-23: read and search a transcript; load, rename and upload one, search a transcript repository; notes;
    // the case organizer. Then the rules they rest on.
    [Collection("site")]
    public class TranscriptTests
    {
        private readonly SiteFixture m_Site;

        public TranscriptTests(SiteFixture site)
        {
            m_Site = site;
        }

        private string CaseData(string title, string file)
        {
            return File.ReadAllText(Path.Combine(m_Site.DataRoot, "CaseData", title, file));
        }

        private Browser OpenCase(string user, string title)
        {
            Browser browser = new Browser(m_Site);
            // Every test user's password is the user name followed by "-pass".
            Assert.True(browser.LogIn(user, user + "-pass"));
            browser.OpenCase(title);
            // This case asks for its own password after it is opened.
            if (title == "Privileged Matter")
            {
                browser.Get("CasePasswordDialog.aspx");
                browser.Post("CasePasswordDialog.aspx", "casePassword", "matter-pass", "ok.x", "1", "ok.y", "1");
            }
            return browser;
        }

        // The row of the viewer that shows the line of the transcript with that absolute number.
        private static string Row(string viewer, string absLine)
        {
            // Singleline lets .*? run across line breaks. Being lazy, it stops at the first </tr>,
            // so only that row is taken.
            Match row = Regex.Match(viewer, "<tr id=\"line" + absLine + "\">.*?</tr>", RegexOptions.Singleline);
            Assert.True(row.Success, "the viewer shows no line " + absLine);
            return row.Value;
        }

        // What the viewer shows of a page, up to the next page.
        private static string PageOf(string viewer, int page)
        {
            // The lookahead stops at the next page or at the end. The quote after the number keeps
            // page1 from matching page10.
            Match shown = Regex.Match(viewer, "id=\"page" + page + "\".*?(?=id=\"page" + (page + 1) + "\"|$)", RegexOptions.Singleline);
            Assert.True(shown.Success, "the viewer shows no page " + page);
            return shown.Value;
        }

        // The value of a text box of the page.
        private static string Field(string page, string name)
        {
            // The tag is found first and its value second, so the order of attributes does not
            // matter. A missing field or value gives "".
            Match field = Regex.Match(Regex.Match(page, "<input[^>]* name=\"" + name + "\"[^>]*>").Value, " value=\"([^\"]*)\"");
            return HttpUtility.HtmlDecode(field.Groups[1].Value);
        }

        [Fact]
        public void A_transcript_shows_its_pages_and_lines_with_a_phrase_highlighted_and_the_search_finds_the_next_hit()
        {
            Browser browser = OpenCase("tranview", "Sample Case");
            string viewer = browser.Get("TranscriptViewer.aspx?TranID=T|DOEDEP~1.TXT&page=3&hilitePhrase=pallets");
            Assert.Contains("<h3>Page 3</h3>", PageOf(viewer, 3));
            Assert.Contains("<span class=\"hit\">pallets</span> at the dock.", Row(viewer, "56"));
            Assert.Equal("T|DOEDEP~1.TXT", Field(viewer, "TranscriptSearchID"));

            browser.Get("TranscriptSearch.aspx");
            browser.Post("TranscriptSearch.aspx", "TranscriptSearchID", "T|DOEDEP~1.TXT", "SearchPhrase", "pallets",
                "EndAbsLineNum", "56", "EndCharPos", "15", "Success", "1");
            Assert.Equal("1", Field(browser.Page, "Success"));
            Assert.Equal("57", Field(browser.Page, "StartAbsLineNum"));

            browser.Post("TranscriptSearch.aspx", "TranscriptSearchID", "T|DOEDEP~1.TXT", "SearchPhrase", "pallets",
                "EndAbsLineNum", "63", "EndCharPos", "0", "Success", "0");
            Assert.Equal("NoHit", Field(browser.Page, "Success"));
        }

        [Fact]
        public void An_uploaded_transcript_is_loaded_with_the_options_listed_readable_page_by_page_and_renamed()
        {
            Browser browser = OpenCase("tranload", "Privileged Matter");
            Assert.Contains("upDownLineNumber$txtBoxField", browser.Get("LoadTranscriptDialog.aspx"));

            browser.Get("FileCopy.aspx");
            browser.Upload("FileCopy.aspx", "fileUploadTranFile", @"C:\Depos\Poe Deposition.txt",
                " 1  Q.  Where were you that night?\r\n 2  A.  At the dock.\r\n\f\r\n 1  Q.  Alone?\r\n 2  A.  With my crew.\r\n");
            // FileCopy answers with the server copy of the upload, which LoadTranscript needs as
            // tranSourceFilePath.
            Match sent = Regex.Match(browser.Page, @"LoadTranscript\('[^']*','([^']*)'\)");
            Assert.True(sent.Success, "FileCopy answered " + browser.Page);

            browser.Get("LoadTranscript.aspx");
            browser.Post("LoadTranscript.aspx", "txtDescription", "Poe Deposition", "chkLoadOptions", "on", "chkFormFeeds", "on",
                "upDownLineNumber", "2", "upDownSpace", "2", "upDownPageNumber", "0", "txtPagePrefix", "",
                "tranFilePath", @"C:\Depos\Poe Deposition.txt", "tranSourceFilePath", sent.Groups[1].Value, "isLoadWithoutTran", "");
            Assert.Contains("ReadTranscriptDocId('Poe Deposition','POEDEP~1.TXT','Poe Deposition.txt')", browser.Page);
            // The case summary lists the file name, its short name and the description. For
            // example, "Poe Deposition.txt" becomes POEDEP~1.TXT.
            Assert.Contains("Poe Deposition.txt|POEDEP~1.TXT|Poe Deposition|0|2|", CaseData("Privileged Matter", "SUM.XFT"));
            Assert.Contains("ConformUseFormFeeds=1", File.ReadAllText(Path.Combine(m_Site.DataRoot, "Profiles", "tranload", "SW.INI")));
            // The uploaded copy is removed once the transcript is loaded.
            Assert.False(File.Exists(sent.Groups[1].Value));

            Assert.Contains(">Poe Deposition</a>", browser.Get("CaseTree.aspx"));
            string viewer = browser.Get("TranscriptViewer.aspx?TranID=T|POEDEP~1.TXT&page=2");
            Assert.Contains(" 1  Q.  Alone?", PageOf(viewer, 2));
            Assert.DoesNotContain("Alone?", PageOf(viewer, 1));

            Assert.Contains("Poe Deposition", browser.Get("RenameTranscript.aspx?transcriptName=Poe%20Deposition"));
            browser.Get("SaveSWCaseXmlDetails.aspx");
            // Renaming changes the description only; the short name stays as the transcript's key.
            browser.Post("SaveSWCaseXmlDetails.aspx", "source", "RenameTranscript", "currentTranscript", "Poe Deposition",
                "sortOrder", "Poe Deposition Vol 1");
            Assert.Contains(">Poe Deposition Vol 1</a>", browser.Get("CaseTree.aspx"));
            Assert.Contains("|POEDEP~1.TXT|Poe Deposition Vol 1|", CaseData("Privileged Matter", "SUM.XFT"));
        }

        [Fact]
        public void A_transcript_whose_description_holds_an_apostrophe_is_handed_to_the_case_tree_as_loaded()
        {
            Browser browser = OpenCase("tranload", "Privileged Matter");
            browser.Get("FileCopy.aspx");
            browser.Upload("FileCopy.aspx", "fileUploadTranFile", @"C:\Depos\OBrien Deposition.txt",
                " 1  Q.  Your name?\r\n 2  A.  Pat O'Brien.\r\n");
            Match sent = Regex.Match(browser.Page, @"LoadTranscript\('[^']*','([^']*)'\)");
            Assert.True(sent.Success, "FileCopy answered " + browser.Page);

            browser.Get("LoadTranscript.aspx");
            browser.Post("LoadTranscript.aspx", "txtDescription", "O'Brien Deposition", "chkLoadOptions", "on", "chkFormFeeds", "on",
                "upDownLineNumber", "2", "upDownSpace", "2", "upDownPageNumber", "0", "txtPagePrefix", "",
                "tranFilePath", @"C:\Depos\OBrien Deposition.txt", "tranSourceFilePath", sent.Groups[1].Value, "isLoadWithoutTran", "");
            // the script that the answer runs, as the browser reads it from its onload attribute
            string onload = HttpUtility.HtmlDecode(Regex.Match(browser.Page, "<body onload=\"([^\"]*)\"").Groups[1].Value);
            // Inside the script string the apostrophe must be escaped as \'. Any digit is accepted
            // for the short name's suffix.
            Assert.Matches(@"^ReadTranscriptDocId\('O\\'Brien Deposition','OBRIEN~\d\.TXT','OBrien Deposition\.txt'\);$", onload);
            Assert.Contains("OBrien Deposition.txt|", CaseData("Privileged Matter", "SUM.XFT"));
        }

        [Fact]
        public void The_transcript_repository_search_answers_with_the_hits_in_the_repository_transcripts()
        {
            // A transcript without a page-number line at its top, as an uploaded one.
            string folder = Path.Combine(m_Site.DataRoot, "Repositories", "Acme Depositions");
            // These changes stay in the shared data root for the rest of the run.
            File.WriteAllText(Path.Combine(folder, "Kim Deposition.txt"), " 1  Q.  Where were you?\r\n 2  A.  Counting the pallets.\r\n");
            XmlDocument catalog = new XmlDocument();
            catalog.Load(Path.Combine(folder, "Transcripts.xml"));
            catalog.DocumentElement.InnerXml += "<TRANSCRIPT ID=\"2\" FILE=\"Kim Deposition.txt\" DEPONENT=\"Dana Kim\" VOLUME=\"1\" DATE=\"05/06/2024\" COLLECTIONID=\"1\" RECORDID=\"2\" EXHIBITS=\"0\" />";
            catalog.Save(Path.Combine(folder, "Transcripts.xml"));

            Browser browser = OpenCase("tranrepo", "Sample Case");
            // The case tree gives the repository id HTML-encoded; it is decoded, then URL-encoded
            // for the query.
            string repository = Regex.Match(browser.Get("CaseTree.aspx"), "<li id=\"([^\"]*Acme Depositions.udl)\"").Groups[1].Value;
            string page = "TranscriptRepository.aspx?transcriptRepositoryId=" + HttpUtility.UrlEncode(HttpUtility.HtmlDecode(repository));
            // 0 means the repository opens without asking for a login.
            Assert.Equal("0", Field(browser.Get(page), "showLogin"));

            browser.Post(page, "anyTxt", "pallets", "Search", "Search");
            Assert.DoesNotContain("GotoSearchResults", browser.Page);
            Assert.Contains("Alan Lee, Vol1 04/02/2024", browser.Page);
            Assert.Contains("Page 2, line 11", browser.Page);
            Assert.Contains("Fourteen <span class=\"hit\">pallets</span>, not sixteen.", browser.Page);
            Assert.Contains("Dana Kim, Vol1 05/06/2024", browser.Page);
            Assert.Contains("Page 1, line 2", browser.Page);

            // The page is got again so the next post carries the search form's view state, not
            // that of the results.
            browser.Get(page);
            browser.Post(page, "anyTxt", "zeppelins", "Search", "Search");
            Assert.Contains("0 hits in 0 transcripts", browser.Page);
        }

        [Fact]
        public void A_note_on_a_transcript_line_is_shown_on_it_and_is_edited_browsed_and_deleted()
        {
            Browser browser = OpenCase("trannote", "Sample Case");
            string onLine = "documentType=transcript&documentId=T|DOEDEP~1.TXT&pageNum=3&lineNum=4&absLineNum=56";
            // The id is handed out by the new-note form before the note is saved.
            string first = Field(browser.Get("Note.aspx?newNote=1&" + onLine), "NoteId");
            Assert.Equal("[Pg 3 Ln 4]", Field(browser.Page, "Range"));
            browser.Post("Note.aspx?newNote=1&" + onLine, "Save.x", "1", "Save.y", "1", "changed", "1",
                "NoteTxt", "Fourteen, not sixteen.", "NoteType", "0", "Date", "", "HotfactState", "0", "LookupItems", "");
            Assert.Equal("1", Field(browser.Page, "CloseOnLoad"));
            Assert.Contains("id=\"note" + first + "\"", Row(browser.Get("TranscriptViewer.aspx?TranID=T|DOEDEP~1.TXT"), "56"));

            browser.Get("Note.aspx?id=" + first + "&" + onLine);
            browser.Post("Note.aspx?id=" + first + "&" + onLine, "Save.x", "1", "Save.y", "1", "changed", "1",
                "NoteTxt", "Fourteen pallets counted.", "NoteType", "2", "Date", "", "HotfactState", "1", "LookupItems", "Damages");
            Assert.Contains("Fourteen pallets counted.", CaseData("Sample Case", @"Database/Note/NOTE.xml"));

            string second = Field(browser.Get("Note.aspx?newNote=1&documentType=transcript&documentId=T|DOEDEP~1.TXT&pageNum=3&lineNum=5&absLineNum=57"), "NoteId");
            Assert.Contains("Fourteen pallets counted.", browser.Get("Note.aspx?action=previous&documentType=transcript&documentId=T|DOEDEP~1.TXT"));
            Assert.Equal("2", Field(browser.Page, "NoteType"));
            Assert.Contains("<option value=\"Damages\">Damages</option>", browser.Page);

            string secondOnLine = "Note.aspx?id=" + second + "&documentType=transcript&documentId=T|DOEDEP~1.TXT&pageNum=3&lineNum=5&absLineNum=57";
            Assert.Equal("[Pg 3 Ln 5]", Field(browser.Get(secondOnLine), "Range"));
            browser.Post(secondOnLine, "deleteNote.x", "1", "deleteNote.y", "1");
            Assert.Contains("window.close();", browser.Page);
            string viewer = browser.Get("TranscriptViewer.aspx?TranID=T|DOEDEP~1.TXT");
            Assert.DoesNotContain("id=\"note" + second + "\"", viewer);
            Assert.Contains("id=\"note" + first + "\"", Row(viewer, "56"));
        }

        [Fact]
        public void An_excerpt_added_to_a_case_organizer_tab_is_listed_in_that_tab()
        {
            Browser browser = OpenCase("tranorg", "Sample Case");
            Assert.Contains("CaseOrgNames[0] = \"Key Testimony\"", browser.Get("CaseOrganizer.aspx"));

            browser.Get("CaseOrganizerItem.aspx?caseOrgName=Key%20Testimony");
            browser.Post("CaseOrganizerItem.aspx", "CaseOrgName", "Key Testimony", "ExcerptSourceType", "Tran",
                "HeaderText", "Doe on the pallet count", "ExcerptText", "3:5 Q.   How many pallets?\r\n3:6 A.   Fourteen.",
                "LinkText", "Doe Deposition.txt(3:5)");
            Assert.Contains("3:6 A.   Fourteen.", CaseData("Sample Case", @"CaseOrganizer/Key Testimony.htm"));

            string tab = browser.Get("CaseOrganizerItem.aspx?caseOrgName=Key%20Testimony");
            Assert.Contains("<i>Doe on the pallet count</i>", tab);
            Assert.Contains("<pre class=\"excerpt\">3:5 Q.   How many pallets?</pre>", tab);
            Assert.Contains("T|DOEDEP~1.TXT(3:5).SumTrn", tab);
        }

        [Fact]
        public void A_case_organizer_tab_with_an_apostrophe_in_its_name_is_listed_by_that_name()
        {
            string tab = Path.Combine(m_Site.DataRoot, "CaseData", "Sample Case", "CaseOrganizer", "Smith's Notes.htm");
            File.WriteAllText(tab, "<HTML>\n<BODY>\n</BODY>\n</HTML>");
            try
            {
                // Index 1, because Key Testimony is index 0. The apostrophe comes escaped for the
                // script string.
                Assert.Contains("CaseOrgNames[1] = \"Smith\\'s Notes\";", OpenCase("tranorg", "Sample Case").Get("CaseOrganizer.aspx"));
            }
            finally
            {
                // The file is deleted so that other tests see the tab list unchanged.
                File.Delete(tab);
            }
        }

        [Fact]
        public void An_excerpt_line_longer_than_a_tab_line_is_wrapped_without_losing_a_character()
        {
            Browser browser = OpenCase("tranorg", "Sample Case");
            string address = "http://www.example.com/acme/invoices/2022/october/pallet-count-delivery-report.pdf";
            browser.Get("CaseOrganizerItem.aspx?caseOrgName=Key%20Testimony");
            browser.Post("CaseOrganizerItem.aspx", "CaseOrgName", "Key Testimony", "ExcerptSourceType", "Tran",
                "HeaderText", "Doe on the delivery report", "ExcerptText", "3:7 A.   See " + address,
                "LinkText", "Doe Deposition.txt(3:7)");
            // a line breaks after 60 characters: at a space, else inside the word, whose rest goes on the next line
            string saved = CaseData("Sample Case", @"CaseOrganizer/Key Testimony.htm");
            // The address is 82 characters with no space, so it splits into 60 and 22, the rest on
            // a line indented by 12 spaces.
            Assert.Contains(address.Substring(0, 60) + "\r\n", saved);
            Assert.Contains("            " + address.Substring(60) + "\r\n", saved);
        }

        [Fact]
        public void Pages_break_at_form_feeds_or_after_the_lines_a_page_the_transcript_is_laid_out_with()
        {
            Browser browser = OpenCase("tranpages", "Privileged Matter");
            // ROEDEP~1 is paged by form feeds, ROEDEP~2 by its line count per page. Each checks
            // that the first line past a break is on page 2.
            string byFormFeeds = browser.Get("TranscriptViewer.aspx?TranID=T|ROEDEP~1.TXT&page=2");
            Assert.Contains("MARY ROE,", Row(byFormFeeds, "27"));
            Assert.Contains("MARY ROE,", PageOf(byFormFeeds, 2));

            string byLines = browser.Get("TranscriptViewer.aspx?TranID=T|ROEDEP~2.TXT&page=2");
            Assert.Contains("invoices for October 2022.", PageOf(byLines, 1));
            Assert.Contains("Were they preserved?", Row(byLines, "25"));
            Assert.Contains("Were they preserved?", PageOf(byLines, 2));
        }

        [Fact]
        public void Notes_are_shown_on_their_own_line_of_their_own_transcript()
        {
            string notes = Path.Combine(m_Site.DataRoot, "CaseData", "Sample Case", "Database", "Note", "NOTE.xml");
            XmlDocument table = new XmlDocument();
            table.Load(notes);
            foreach (string[] note in new[] { new[] { "901", "Smith Deposition.txt", "30" }, new[] { "902", "Smith Deposition.txt", "30" },
                new[] { "903", "Smith Deposition.txt", "33" }, new[] { "904", "Doe Deposition.txt", "31" } })
            {
                XmlElement row = table.CreateElement("Row");
                row.SetAttribute("id", note[0]);
                row.InnerXml = "<Value field=\"NoteType\">1</Value><Value field=\"DocumentId\">" + note[1] + "</Value>"
                    + "<Value field=\"AbsoluteLine\">" + note[2] + "</Value><Value field=\"Author\">trannotes</Value>";
                table.DocumentElement.AppendChild(row);
            }
            table.Save(notes);

            string viewer = OpenCase("trannotes", "Sample Case").Get("TranscriptViewer.aspx?TranID=T|SMITHD~1.TXT");
            // Note ids in the viewer are prefixed by the transcript id.
            Assert.Contains("id=\"noteT|SMITHD~1.TXT|901\"", Row(viewer, "30"));
            Assert.Contains("id=\"noteT|SMITHD~1.TXT|902\"", Row(viewer, "30"));
            Assert.Contains("id=\"noteT|SMITHD~1.TXT|903\"", Row(viewer, "33"));
            Assert.DoesNotContain("class=\"note\"", Row(viewer, "31"));
            Assert.DoesNotContain("|904\"", viewer);
        }

        [Fact]
        public void A_locked_case_organizer_tab_refuses_an_excerpt_until_it_is_released()
        {
            // A temporary file, not the site's data: the lock is checked in-process, without the
            // site.
            string tab = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".htm");
            File.WriteAllText(tab, "<HTML>\n<BODY>\n</BODY>\n</HTML>");
            try
            {
                CaseOrganizer organizer = new CaseOrganizer();
                // Disposing the locker releases the tab, which the append after this block depends
                // on.
                using (new CaseOrganizerFileLocker(tab, "another user"))
                {
                    // the message that CaseOrganizerItem turns into its "tab is locked" alert
                    Assert.Equal("Unable to lock Case Organizer file.", Assert.Throws<System.Exception>(() =>
                        organizer.AppendTranscriptExcerptToCaseOrganizer(tab, "Sample Case", "tranorg", "Held", "1:1 text", "")).Message);
                    Assert.DoesNotContain("Held", File.ReadAllText(tab));
                }
                Assert.True(organizer.AppendTranscriptExcerptToCaseOrganizer(tab, "Sample Case", "tranorg", "Held", "1:1 text", ""));
                Assert.Contains("<I>Held</I>", File.ReadAllText(tab));
            }
            finally
            {
                File.Delete(tab);
            }
        }
    }
}
