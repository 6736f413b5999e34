/*
 * Tests the site's search pages through a Browser: the toolbar quick search with its context,
 * outline and history, the full Boolean page, search settings, the fuzzy vocabulary, review sets
 * and the rules of queries. Search posts the toolbar form, opens the results window for the query
 * and returns the first page of hits in context. Outline polls until the search has finished.
 * Saved settings and history are read from the user's Settings.ini under the case profile. DocIds
 * and EDocIds pull record IDs from the result HTML in sorted order, so the comparisons do not
 * depend on the order of hits.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using Xunit;

namespace WebBlaze.Tests
{
    // Jobs 16-19: quick search and its results, full Boolean search, search settings and fuzzy vocabulary, review
    // sets; and the rules of the search: phrases, NOT, date ranges, empty queries, the search history.
    [Collection("site")]
    public class SearchTests
    {
        /// <summary>
        /// Shared by every test in the "site" collection; it gives the data root that CaseSettings
        /// reads from.
        /// </summary>
        private readonly SiteFixture m_Site;

        public SearchTests(SiteFixture site)
        {
            m_Site = site;
        }

        private Browser OpenSampleCase(string user)
        {
            Browser browser = new Browser(m_Site);
            // Every user here shares the password "search-pass"; the login is asserted so a
            // refused login fails at once.
            Assert.True(browser.LogIn(user, "search-pass"));
            browser.OpenCase("Sample Case");
            return browser;
        }

        private string CaseSettings(string user)
        {
            // The user's case settings hold the search history (KeyCount, Key1 and so on) and the
            // saved search settings.
            return File.ReadAllText(Path.Combine(m_Site.DataRoot, "CaseData", "Sample Case", "Profiles", user, "Settings.ini"));
        }

        // Searches the items of the case tree from the toolbar and answers the first page of the hits in context.
        private static string Search(Browser browser, string query, string items)
        {
            browser.Get("ToolBarSubmitForm.aspx");
            // Items are separated by ";": "core" for the records, "T|" plus a file name for a
            // transcript, and names such as TranscriptNotes or eDoc for other sources.
            Assert.Contains("GotoSearchResults(", browser.Post("ToolBarSubmitForm.aspx",
                "QueryString", query, "checkedItemList", items, "toolBarType", "searchresult"));
            // EscapeDataString encodes spaces and quotes, so "pallets OR valve" is sent as
            // pallets%20OR%20valve.
            browser.Get("SearchResult.aspx?Query=" + Uri.EscapeDataString(query));
            return browser.Get("SearchResultContext.aspx");
        }

        // The outline once the search is done.
        private static string Outline(Browser browser)
        {
            // Polls at most 50 times, 100 ms apart, which is about five seconds. If the search is
            // still running after that, the last outline is returned and the test's own assertions
            // fail.
            for (int i = 0; i < 50 && !browser.Get("SearchResultOutline.aspx").Contains("value=\"0\" name=\"SearchInProgress\""); i++)
                Thread.Sleep(100);
            return browser.Page;
        }

        private static string[] DocIds(string page)
        {
            // Takes the IDs from the table cells and sorts them; duplicates are kept. For example
            // "<td>SC-000007</td><td>SC-000003</td>" gives SC-000003, SC-000007.
            return Regex.Matches(page, "<td>(SC-\\d+)</td>").Cast<Match>().Select(m => m.Groups[1].Value).OrderBy(id => id).ToArray();
        }

        private static string[] EDocIds(string page)
        {
            // E-doc hits show their ID in bold rather than in a table cell.
            return Regex.Matches(page, "<b>(SC-\\d+)</b>").Cast<Match>().Select(m => m.Groups[1].Value).OrderBy(id => id).ToArray();
        }

        /// <summary>
        /// The markup the context page puts around each hit word.
        /// </summary>
        private const string Hit = "<b class=\"hit\" style=\"background-color: yellow\">";

        [Fact]
        public void A_quick_search_is_kept_in_the_history_and_lists_the_records_transcripts_notes_and_e_docs_with_their_hits()
        {
            Browser browser = OpenSampleCase("search1");
            string context = Search(browser, "pallets OR valve", "core;T|DOEDEP~1.TXT;T|SMITHD~1.TXT");
            // Key1 holds the newest search in the history.
            Assert.Contains("Key1=pallets OR valve", CaseSettings("search1"));
            Assert.Contains("pallets OR valve", browser.Get("SearchHistory.aspx"));

            Assert.Equal(new[] { "SC-000003", "SC-000007", "SC-000010" }, DocIds(context));
            Assert.Contains("Invoice for replacement " + Hit + "valve</b> housings.", context);
            Assert.Contains("10      Q.   How many " + Hit + "pallets</b> arrived?", context);
            Assert.Contains("10      Q.   Did anyone tell you that two " + Hit + "pallets</b> were", context);

            // A record's link opens it in the form, an excerpt's the transcript at its page.
            Assert.Contains("name=\"field_DocID\" value=\"SC-000003\"", browser.Get(HttpUtility.HtmlDecode(Regex.Match(context, "href=\"(Form.aspx[^\"]*)\"").Groups[1].Value)));
            Assert.Contains("<span class=\"hit\">pallets</span>", browser.Get(HttpUtility.HtmlDecode(Regex.Match(context, "href=\"(TranscriptViewer.aspx[^\"]*)\"").Groups[1].Value)));

            string outline = Outline(browser);
            Assert.Contains("target=\"SearchResultContext\">Doe Deposition</a>", outline);
            Assert.Contains("target=\"SearchResultContext\">Smith Deposition</a>", outline);
            Assert.Contains("target=\"SearchResultContext\">Jul 1998</a>", outline);

            // The transcript's notes whose text holds the query come with it.
            foreach (string[] note in new[] { new[] { "10", "62", "Pallets short by two." }, new[] { "12", "64", "Call the carrier." } })
            {
                string onLine = "Note.aspx?newNote=1&documentType=transcript&documentId=T|DOEDEP~1.TXT&pageNum=3&lineNum=" + note[0] + "&absLineNum=" + note[1];
                browser.Get(onLine);
                browser.Post(onLine, "Save.x", "1", "Save.y", "1", "changed", "1", "NoteTxt", note[2], "NoteType", "0", "Date", "", "HotfactState", "0", "LookupItems", "");
            }
            string notes = Search(browser, "pallets", "T|DOEDEP~1.TXT;TranscriptNotes");
            Assert.Contains("Note on page 3, line 10 by search1", notes);
            Assert.DoesNotContain("line 12 by search1", notes);

            // E-docs of the types asked whose text holds the query; SC-000014 is an attachment.
            Assert.Equal(new[] { "SC-000011", "SC-000013", "SC-000014" }, EDocIds(Search(browser, "settlement", "eDoc;Attachment")));
            Assert.Equal(new[] { "SC-000014" }, EDocIds(Search(browser, "settlement", "Attachment")));
        }

        [Fact]
        public void Each_note_on_an_OCR_document_that_holds_the_query_is_listed_once_with_its_excerpt()
        {
            string notes = Path.Combine(m_Site.DataRoot, "CaseData", "Sample Case", "Database", "Note", "NOTE.xml");
            System.Xml.XmlDocument table = new System.Xml.XmlDocument();
            table.Load(notes);
            foreach (string[] note in new[] { new[] { "951", "1", "Metallurgical report." }, new[] { "952", "3", "Metallurgical cracks." } })
            {
                System.Xml.XmlElement row = table.CreateElement("Row");
                row.SetAttribute("id", note[0]);
                row.InnerXml = "<Value field=\"NoteType\">2</Value><Value field=\"DocumentId\">SC-000007</Value><Value field=\"Page\">1</Value>"
                    + "<Value field=\"Line\">" + note[1] + "</Value><Value field=\"AbsoluteLine\">" + note[1] + "</Value>"
                    + "<Value field=\"Author\">search9</Value><Value field=\"Text\">" + note[2] + "</Value>";
                table.DocumentElement.AppendChild(row);
            }
            // The table is saved to disk so the site reads the new rows.
            table.Save(notes);

            // Sorted results list an OCR document's notes with its excerpts.
            Browser browser = OpenSampleCase("search9");
            browser.Get("SearchSettings.aspx");
            // Sets the results to sort by DocDate ascending with ten excerpts per page.
            browser.Post("SearchSettings.aspx", "excerptsPerPage", "10", "percentSimilar", "80", "andProximity", "10", "displayRadius", "3",
                "sortField", "DocDate", "SO", "A", "hotFacts", "None", "ProximityMode", "Simple", "apply.x", "1", "apply.y", "1");
            string context = Search(browser, "metallurgical", "ocrBase;OcrNotes");
            // Single fails if a note is listed twice, as could happen once sorting merges notes
            // with excerpts.
            Assert.Single(Regex.Matches(context, "Note on page 1, line 1 by search9").Cast<Match>());
            Assert.Single(Regex.Matches(context, "Note on page 1, line 3 by search9").Cast<Match>());
        }

        [Fact]
        public void A_transcript_note_comes_before_the_excerpts_of_the_later_pages()
        {
            Browser browser = OpenSampleCase("search5");
            string onLine = "Note.aspx?newNote=1&documentType=transcript&documentId=T|DOEDEP~1.TXT&pageNum=2&lineNum=20&absLineNum=46";
            browser.Get(onLine);
            browser.Post(onLine, "Save.x", "1", "Save.y", "1", "changed", "1", "NoteTxt", "Pallets came up on page two.", "NoteType", "0",
                "Date", "", "HotfactState", "0", "LookupItems", "");
            string context = Search(browser, "pallets", "T|DOEDEP~1.TXT;TranscriptNotes");
            int note = context.IndexOf("Note on page 2, line 20 by search5");
            Assert.True(note >= 0);
            Assert.True(note < context.IndexOf("pallets</b> at the dock."));
        }

        [Fact]
        public void A_full_Boolean_query_on_a_field_and_a_date_range_selects_its_records()
        {
            Browser browser = OpenSampleCase("search2");
            browser.Get("DateRange.aspx");
            // The date range dialog accepts the range and closes.
            Assert.Contains("closeDateRange();", browser.Post("DateRange.aspx", "dateFrom", "03/01/1998", "dateTo", "12/31/1998", "ok.x", "1", "ok.y", "1"));
            browser.Get("Calendar.aspx?whatDate=03/17/1998");
            // With the fuzzy day checked, the calendar answers the date with day 00, so "Mar 17,
            // 1998" becomes "Mar 00, 1998".
            Assert.Contains("applyDate('Mar 00, 1998');", browser.Post("Calendar.aspx?whatDate=03/17/1998",
                "dateVal", "Mar 17, 1998", "FuzzyDayCheck", "on", "ok.x", "1", "ok.y", "1"));

            string query = "Issues eq Damages AND DocDate bet 03/01/1998 and 12/31/1998";
            string page = "FullBooleanSearch.aspx?dsType=CoreGrid&id=core&tableName=e-table";
            Assert.Contains("fieldList[1] = \"DocDate\"", browser.Get(page));
            // The Boolean page accepts the query and goes on to the search.
            Assert.Contains("proceedSearch();", browser.Post(page, "tempQueryString", query, "display", "Search"));

            // The grid runs the query.
            string grid = browser.Get("Grid.aspx?dsType=CoreGrid&id=core&tableName=e-table&anyText=" + HttpUtility.UrlEncode(query));
            // Distinct keeps the first appearance of each ID, so this asserts the grid's row order
            // too.
            Assert.Equal(new[] { "SC-000003", "SC-000004", "SC-000007" }, Regex.Matches(grid, ">(SC-\\d{6})<").Cast<Match>().Select(m => m.Groups[1].Value).Distinct());
            Search(browser, query, "core");
            browser.Get("GetSearchSyntax.aspx");
            // For cell 3 in row 2 under DocType, the syntax page offers a search on that cell's
            // value.
            browser.Post("GetSearchSyntax.aspx", "dsType", "CoreSR", "rowId", "2", "columnName", "DocType", "cellId", "3");
            Assert.Contains("Search with DocType eq &quot;Invoice&quot;</a>", browser.Page);
        }

        [Fact]
        public void A_saved_search_setting_is_in_force_on_the_same_search_run_again_and_the_fuzzy_vocabulary_lists_like_words()
        {
            Browser browser = OpenSampleCase("search3");
            Search(browser, "valve", "core");
            // With the settings as they start, all "valve" hits fit on one page.
            Assert.Contains("value=\"1\" name=\"NumOfPg\"", Outline(browser));
            browser.Get("SearchSettings.aspx");
            Assert.Contains("updateHotfactInCaseTree('0')", browser.Post("SearchSettings.aspx", "excerptsPerPage", "1", "percentSimilar", "80",
                "andProximity", "10", "displayRadius", "3", "sortField", "DocDate", "SO", "A", "hotFacts", "None", "ProximityMode", "Simple",
                "apply.x", "1", "apply.y", "1"));
            // One excerpt per page is saved as HitsPerPage=1, and the same search then spreads
            // over three pages.
            Assert.Contains("HitsPerPage=1", CaseSettings("search3"));

            Search(browser, "valve", "core");
            Assert.Contains("value=\"3\" name=\"NumOfPg\"", Outline(browser));
            Assert.Equal(new[] { "SC-000007" }, DocIds(browser.Get("SearchResultContext.aspx?page=2")));

            string vocabulary = browser.Get("FuzzyVocabulary.aspx?Query=palets&tableName=e-table&Ocr=false&Tran=true");
            // At 80 percent similarity, "palets" lists "pallets" but not an unlike word such as
            // "valve".
            Assert.Contains("<option value=\"pallets\">pallets</option>", vocabulary);
            Assert.DoesNotContain("<option value=\"valve\">", vocabulary);

            // Find again keeps to the table the page was opened for.
            string tableVocabulary = "FuzzyVocabulary.aspx?Query=valve&tableName=AuthorsLookup&Ocr=true&Tran=false";
            browser.Get(tableVocabulary);
            // Finding again at the same similarity stays on the AuthorsLookup table, so "valve" is
            // still not offered.
            Assert.DoesNotContain("<option value=\"valve\">", browser.Post(tableVocabulary, "similar", "80", "refind", "Find again"));
        }

        [Fact]
        public void A_review_set_created_validated_and_deleted_shows_in_the_case_tree_and_leaves_it()
        {
            Browser browser = OpenSampleCase("search4");
            browser.Get("ReviewSet.aspx?action=1");
            Assert.Contains("addThisReviewSet('Invoices');", browser.Post("ReviewSet.aspx?action=1", "RSName", "Invoices", "user", "search4",
                "dbSource", "CoreGrid", "sort", "0", "whereClause", "DocType = Invoice", "newWhereClause", "DocType = Invoice", "OK", "OK"));
            // The new review set is found in the case tree by its name and a 36-character ID of
            // hex digits and dashes.
            Match set = Regex.Match(browser.Get("CaseTree.aspx"), "<li id=\"([-0-9a-f]{36})\">\\s*<a [^>]*>Invoices");
            Assert.True(set.Success);
            string page = "ReviewSet.aspx?id=" + set.Groups[1].Value + "&action=0&src=tree";

            Assert.Contains("value=\"DocType = Invoice\"", browser.Get(page));
            // Validating the saved where clause answers with warningMessage('True').
            Assert.Contains("warningMessage('True');", browser.Post(page, "ValidateQuery", "Validate"));
            browser.Get(page);
            Assert.Contains("disableThisReviewSet('tree');", browser.Post(page, "Delete", "Delete"));
            Assert.DoesNotContain("Invoices", browser.Get("CaseTree.aspx"));
        }

        [Fact]
        public void A_phrase_needs_its_words_in_a_row_and_NOT_leaves_out_what_holds_the_word()
        {
            Browser browser = OpenSampleCase("search5");
            // Quoted, the words must stand together, which only SC-000005 has; unquoted, SC-000003
            // also matches.
            Assert.Equal(new[] { "SC-000005" }, DocIds(Search(browser, "\"defective shipment\"", "core")));
            Assert.Equal(new[] { "SC-000003", "SC-000005" }, DocIds(Search(browser, "defective shipment", "core")));

            Assert.Equal(new[] { "SC-000003", "SC-000007" }, DocIds(Search(browser, "valve NOT invoice", "core")));
            // The Doe transcript holds both "pallets" and "dock", so NOT leaves it out and the
            // Smith transcript stays.
            string transcripts = Search(browser, "pallets NOT dock", "T|DOEDEP~1.TXT;T|SMITHD~1.TXT");
            Assert.Contains("Smith Deposition", transcripts);
            Assert.DoesNotContain("Doe Deposition", transcripts);
        }

        [Fact]
        public void A_date_range_selects_the_records_whose_date_may_fall_within_it()
        {
            Browser browser = OpenSampleCase("search6");
            // SC-000003 is dated 1998 only, SC-000004 March 1998.
            Assert.Equal(new[] { "SC-000003", "SC-000004", "SC-000005", "SC-000006" },
                DocIds(Search(browser, "DocDate bet 03/01/1998 and 06/30/1998", "core")));
        }

        [Fact]
        public void An_empty_query_is_answered_with_the_warning_of_the_page()
        {
            Browser browser = OpenSampleCase("search7");
            string page = "FullBooleanSearch.aspx?dsType=CoreGrid&id=core&tableName=e-table";
            browser.Get(page);
            // A query of only a space counts as empty and gets the page's warning, while the
            // page's script is still included exactly once.
            Assert.Contains("onload=\"warningMessage();\"", browser.Post(page, "tempQueryString", " ", "display", "Search"));
            Assert.Single(Regex.Matches(browser.Page, "src=\"js/fullBoolean.js\"").Cast<Match>());
        }

        [Fact]
        public void The_results_window_opened_without_running_the_query_shows_before_any_search()
        {
            Browser browser = OpenSampleCase("search7");
            string page = browser.Get("SearchResult.aspx?Query=pallets&canRunQuery=false");
            // The results page answers directly, without a redirect, and shows its settings field
            // before any search has run.
            Assert.Null(browser.Location);
            Assert.Contains("name=\"ExcerptsPerPage\"", page);
        }

        [Fact]
        public void The_search_history_keeps_the_last_ten_searches()
        {
            Browser browser = OpenSampleCase("search8");
            // Twelve searches go into a history that keeps ten: query12 becomes Key1 and query3
            // Key10, and query1 and query2 drop out.
            for (int i = 1; i <= 12; i++)
            {
                browser.Get("ToolBarSubmitForm.aspx");
                browser.Post("ToolBarSubmitForm.aspx", "QueryString", "query" + i, "checkedItemList", "core", "toolBarType", "searchresult");
            }
            string settings = CaseSettings("search8");
            Assert.Contains("KeyCount=10", settings);
            Assert.Contains("Key1=query12", settings);
            Assert.Contains("Key10=query3", settings);
            // Carriage returns are removed because, in multiline mode, $ matches only before "\n".
            // "=query12" does not match here, since "2" follows "1".
            Assert.DoesNotMatch(new Regex("=query[12]$", RegexOptions.Multiline), settings.Replace("\r", ""));
            // The history page offers exactly ten entries to click.
            Assert.Equal(10, Regex.Matches(browser.Get("SearchHistory.aspx"), "onclick=\"javascript:searchHistory\\(id\\);\"").Count);
        }
    }
}
