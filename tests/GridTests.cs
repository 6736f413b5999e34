/*
 * Drives the database grid through a Browser: choosing the table, paging, sorting, choosing
 * columns and their widths, cell editing with its validation and saving, hot facts, effects,
 * multi-entry items, required fields, date sorting and how many characters a cell shows. It also
 * holds the page-reading helpers that FormLookupTallyTests uses as well. Rows turns each grid row
 * into an array whose element 0 is the raw first cell and whose other elements hold one column
 * each, in Headings order. That is why Column, Row and Cell add 1 to a heading's index. Expected
 * values come from e-table.xml through StoredRows and Stored. Tests that change data set it back,
 * and the characters-per-cell test does so in a finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml;
using Xunit;

namespace WebBlaze.Tests
{
    // Jobs 9-10: the database grid (browse, page, sort, columns, settings) and editing in it; the rules they rest on.
    [Collection("site")]
    public class GridTests
    {
        private const string Grid = "Grid.aspx?dsType=CoreGrid";
        /// <summary>
        /// Column edits are posted here: field names and types joined by '/', values each followed
        /// by þ.
        /// </summary>
        private const string Validation = "ColumnEditValidation.aspx?DBCollectionId=core&tableName=e-table&dsType=CoreGrid";
        private readonly SiteFixture m_Site;

        public GridTests(SiteFixture site)
        {
            m_Site = site;
        }

        /// <summary>
        /// Unlike the Open helper in FormLookupTallyTests, this does not load the form, so each
        /// test opens the grid page itself.
        /// </summary>
        private Browser OpenSampleCase(string user)
        {
            Browser browser = new Browser(m_Site);
            Assert.True(browser.LogIn(user, user + "-pass"));
            browser.OpenCase("Sample Case");
            return browser;
        }

        private static void SetRowsPerPage(Browser browser, int rows)
        {
            // The settings page is fetched before it is posted to, as every post in these tests
            // is.
            browser.Get("UserSettings.aspx");
            browser.Post("UserSettings.aspx", "visibleRowsInGrid", rows.ToString(), "userSettingsBtn", "Save");
        }

        // The core table as stored: each row's values by column (multi-entry items separated by "; ").
        private List<Dictionary<string, string>> StoredRows()
        {
            XmlDocument table = new XmlDocument();
            table.Load(Path.Combine(m_Site.DataRoot, "CaseData", "Sample Case", "Database", "e-table.xml"));
            // Builds a dictionary for each Row, keyed by the field attribute. A Value whose first
            // child is an element holds a list of items, and their texts are joined. ToDictionary
            // throws if a row repeats a field.
            return table.SelectNodes("/Table/Row").Cast<XmlElement>().Select(row => row.SelectNodes("Value").Cast<XmlElement>()
                .ToDictionary(v => v.GetAttribute("field"), v => v.HasChildNodes && v.FirstChild is XmlElement
                    ? string.Join("; ", v.ChildNodes.Cast<XmlNode>().Select(i => i.InnerText)) : v.InnerText)).ToList();
        }

        private string Stored(string docId, string column)
        {
            // Single throws when the DocID is missing or appears twice. A row with no Value for
            // the column gives an empty string.
            Dictionary<string, string> row = StoredRows().Single(r => r["DocID"] == docId);
            return row.TryGetValue(column, out string value) ? value : string.Empty;
        }

        // The value of a text box or hidden field of a page.
        internal static string Field(string page, string name)
        {
            // The input branch allows quoted attribute values that contain '>' and finds the name
            // attribute anywhere in the tag. The textarea branch captures the text up to the first
            // '<', after one optional line break. The name is not escaped, so it must be a plain
            // word.
            Match input = Regex.Match(page, "<input(?:[^>\"]|\"[^\"]*\")*\\bname=\"" + name + "\"(?:[^>\"]|\"[^\"]*\")*>|<textarea[^>]*\\bname=\"" +
                name + "\"[^>]*>\r?\n?([^<]*)<");
            Assert.True(input.Success, "the page has no field " + name);
            // For a textarea, group 1 holds the text. For an input, the value attribute is read,
            // and an input with no value attribute gives an empty string. HtmlDecode turns
            // entities such as &quot; back into characters.
            return HttpUtility.HtmlDecode(input.Groups[1].Success ? input.Groups[1].Value : Regex.Match(input.Value, "\\bvalue=\"([^\"]*)\"").Groups[1].Value);
        }

        // The grid's columns, in order.
        internal static string[] Headings(string grid)
        {
            return Regex.Matches(grid, "<pre id=\"DIV\\d+\" colName=\"([^\"]*)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        }

        // The grid's rows: the first cell (attributes and position), then the text of each column (entries separated by "; ").
        internal static List<string[]> Rows(string grid)
        {
            List<string[]> rows = new List<string[]>();
            // Singleline lets '.' cross newlines; the lazy match ends each row at its first </tr>.
            foreach (Match row in Regex.Matches(grid, "<tr id=\"row\\d+\".*?</tr>", RegexOptions.Singleline))
            {
                MatchCollection cells = Regex.Matches(row.Value, "(<td[^>]*>)(.*?)</td>", RegexOptions.Singleline);
                // The first cell is kept raw, opening tag included, so tests can check its class
                // and effect attributes and read the position from it.
                List<string> texts = new List<string> { cells[0].Groups[1].Value + cells[0].Groups[2].Value };
                foreach (Match cell in cells.Cast<Match>().Skip(1))
                {
                    // Each cell is split at <br>, tags are stripped, the text is decoded and
                    // trimmed, and blanks are dropped. For example, "A<br><b>B</b><br>" becomes
                    // "A; B".
                    IEnumerable<string> entries = Regex.Split(cell.Groups[2].Value, "<br>")
                        .Select(e => HttpUtility.HtmlDecode(Regex.Replace(e, "<[^>]*>", "")).Trim()).Where(e => e.Length > 0);
                    texts.Add(string.Join("; ", entries));
                }
                rows.Add(texts.ToArray());
            }
            return rows;
        }

        internal static string[] Column(string grid, string column)
        {
            // A heading that is not found gives -1, which becomes 0, so the raw first cell comes
            // back instead of a column.
            int index = Array.IndexOf(Headings(grid), column) + 1;
            return Rows(grid).Select(r => r[index]).ToArray();
        }

        internal static string[] Row(string grid, string docId)
        {
            int index = Array.IndexOf(Headings(grid), "DocID") + 1;
            // Throws unless exactly one shown row has this DocID. The row must therefore be on the
            // current page.
            return Rows(grid).Single(r => r[index] == docId);
        }

        internal static string Cell(string grid, string docId, string column)
        {
            return Row(grid, docId)[Array.IndexOf(Headings(grid), column) + 1];
        }

        // The position of a row, as the grid's client posts it for the row (the first cell holds it).
        internal static string Position(string grid, string docId)
        {
            // Removing the tags from the first cell leaves the position text. It is used in row
            // ids, script calls and the rowPosition and row fields posted below.
            return Regex.Replace(Row(grid, docId)[0], "<[^>]*>", "");
        }

        [Fact]
        public void The_grid_shows_a_page_of_the_core_table_sorted_as_asked_and_the_columns_chosen()
        {
            Browser browser = OpenSampleCase("gridone");
            browser.Get("TableSelector.aspx");
            // ok.x and ok.y are the click coordinates an image button posts, which marks it as the
            // button pressed.
            browser.Post("TableSelector.aspx", "TableSelectorListBox", "Documents / e-table", "ok.x", "1", "ok.y", "1");
            Assert.Contains("UpdateCoreTableName('Documents', 'e-table', '1')", browser.Page);
            SetRowsPerPage(browser, 5);
            // The expected order is DocID sorted without regard to case, which the grid's first
            // page and its ascending sort must match.
            string[] docIds = StoredRows().Select(r => r["DocID"]).OrderBy(id => id, StringComparer.InvariantCultureIgnoreCase).ToArray();

            // Follows the grid link from the case tree. The href is HTML-encoded, so &amp; must be
            // decoded before the request.
            string link = Regex.Match(browser.Get("CaseTree.aspx"), "href=\"(Grid\\.aspx\\?[^\"]*)\"").Groups[1].Value;
            string grid = browser.Get(HttpUtility.HtmlDecode(link));
            Assert.Equal("e-table - 1 to 5 of " + docIds.Length + " Records", Field(grid, "GridTitle"));
            Assert.Equal(docIds.Take(5), Column(grid, "DocID"));
            // The image icon of a row that also shows an OCR icon opens the row's image.
            string position = Position(grid, docIds[0]);
            string firstRow = Regex.Match(grid, "<tr id=\"row" + position + "\".*?</tr>", RegexOptions.Singleline).Value;
            Assert.Contains("title=\"Show OCR\"", firstRow);
            Assert.Contains("title=\"Show Image\" style=\"cursor:hand;\" onclick=\"showGridImage(1, document.getElementById('DBCollectionId').value,'" +
                position + "');\">", firstRow);

            grid = browser.Get(Grid + "&sort=DocID&sortOrder=Descending");
            // Reverse then Take gives the last five IDs, from the highest down, which is the first
            // page of the descending sort.
            Assert.Equal(docIds.Reverse().Take(5), Column(grid, "DocID"));
            grid = browser.Get(Grid + "&sort=DocID&sortOrder=Ascending");
            Assert.Equal(docIds.Take(5), Column(grid, "DocID"));

            // SaveColumnWidth and AdjustField save the widths and the columns shown; the grid's client then posts the grid back.
            Assert.Contains("Summary", Headings(grid));
            browser.Get("SaveColumnWidth.aspx");
            // columnWidth holds name:width pairs, each ended by þ.
            browser.Post("SaveColumnWidth.aspx", "DBID", Field(grid, "DBName"), "tableName", Field(grid, "TableName"),
                "columnWidth", "DocID:120px\u00feTitle:300px\u00fe");
            browser.Get("AdjustField.aspx?dsType=CoreGrid");
            // FieldList gives the columns to show, in order; dirtyFlag 1 marks the list as
            // changed.
            browser.Post("AdjustField.aspx?dsType=CoreGrid", "dirtyFlag", "1", "FieldList", "DocID,DocDate,Title");
            browser.Get(Grid);
            // The grid applies the saved columns only when adjustField=1 is posted, which the test
            // then checks through headings, width and a cell's stored value.
            grid = browser.Post(Grid, "adjustField", "1");
            Assert.Equal(new[] { "DocID", "DocDate", "Title" }, Headings(grid));
            Assert.Contains("colName=\"Title\" style=\"width:300px;", grid);
            Assert.Equal(Stored(docIds[0], "Title"), Cell(grid, docIds[0], "Title"));
        }

        [Fact]
        public void A_cell_edited_in_the_grid_is_saved_and_a_date_in_a_number_field_is_refused()
        {
            Browser browser = OpenSampleCase("gridtwo");
            // isCoreClicked=1 opens the core table and puts the row positions and the edit fields
            // read below into the page.
            string grid = browser.Get(Grid + "&isCoreClicked=1");
            string query = Field(grid, "queryStringToSaveEditGrid");
            // Takes the "Summary:<type>/" piece from the grid's type list, so the posted type
            // matches whatever the grid declares.
            string summaryType = Regex.Match(Field(grid, "gridEditColumnDataType"), "Summary:\\w+/").Value;
            string row = Position(grid, "SC-000002");
            string original = Stored("SC-000002", "Summary");

            // The row is put into edit mode in the session, and the grid is loaded again, before
            // the validation post.
            browser.Get("GridModeAutopostBack.aspx?function=saveGridModeinSession&mode=edit&isGridEditable=1&row=" + row);
            browser.Get(Grid);
            browser.Get(Validation);
            browser.Post(Validation, "gridEditColumnDataType", summaryType, "gridEditColumnFieldName", "Summary/",
                "gridEditColumnValues", "Reviewed in the grid\u00fe", "mandatoryFld", "", "rowInfo", row + ":5", "currentRow", row,
                "queryStringToSaveEditGrid", query);
            // The reply's ValidateColumnGrid call repeats the row, the 5 from rowInfo, the field
            // and the value.
            Assert.Contains("ValidateColumnGrid('" + row + "','5','1','Summary/','Reviewed in the grid',", browser.Page);
            browser.Get("SaveChangesDialog.aspx");
            // Answering yes here is what stores the value; it is checked both in the grid and in
            // the table.
            browser.Post("SaveChangesDialog.aspx", "yesBtn", "Yes", "gridEditColumnValues", "Reviewed in the grid",
                "gridEditColumnFieldName", "Summary/", "queryStringToSaveEditGrid", query, "currentRow", row);
            browser.Get("GridModeAutopostBack.aspx?function=saveGridModeinSession&mode=view&isGridEditable=1&row=" + row);
            Assert.Equal("Reviewed in the grid", Cell(browser.Get(Grid), "SC-000002", "Summary"));
            Assert.Equal("Reviewed in the grid", Stored("SC-000002", "Summary"));

            string pages = Stored("SC-000002", "Pages");
            browser.Get(Validation);
            // Pages is declared SEFT_Int32, so a date is refused. With gridSaveAutoWithoutPrompt
            // set, a valid value would be saved directly from this post.
            browser.Post(Validation, "gridEditColumnDataType", "Pages:SEFT_Int32/", "gridEditColumnFieldName", "Pages/",
                "gridEditColumnValues", "03/04/1999\u00fe", "mandatoryFld", "", "rowInfo", row + ":5", "currentRow", row,
                "queryStringToSaveEditGrid", query, "gridSaveAutoWithoutPrompt", "1");
            Assert.Contains("Invalid Integer value for \"Pages\": 03/04/1999", browser.Page);
            Assert.Equal(pages, Stored("SC-000002", "Pages"));

            // Left in edit mode by a user who logs out, the row is not locked for the next one, who saves it without being
            // asked, as the setting SaveAutomaticallyWithoutPrompting makes the grid do: back as it was.
            browser.Get("GridModeAutopostBack.aspx?function=saveGridModeinSession&mode=edit&isGridEditable=1&row=" + row);
            browser.Get(Grid);
            browser.Get("Logout.aspx");
            // A second user opens the same row with no edit-mode setup. Their save goes through,
            // which shows the row was not locked.
            browser = OpenSampleCase("gridthree");
            browser.Get(Grid + "&isCoreClicked=1");
            browser.Get(Validation);
            browser.Post(Validation, "gridEditColumnDataType", summaryType, "gridEditColumnFieldName", "Summary/",
                "gridEditColumnValues", original + "\u00fe", "mandatoryFld", "", "rowInfo", row + ":5", "currentRow", row,
                "queryStringToSaveEditGrid", query, "gridSaveAutoWithoutPrompt", "1");
            // Writing back the original Summary both restores the data and proves that the save
            // happened without a prompt.
            Assert.Equal(original, Stored("SC-000002", "Summary"));
        }

        [Fact]
        public void Hot_facts_effects_and_entries_set_from_the_grid_are_shown_on_their_rows()
        {
            Browser browser = OpenSampleCase("gridfour");
            string grid = browser.Get(Grid + "&isCoreClicked=1");
            string row = Position(grid, "SC-000007"), other = Position(grid, "SC-000010");
            // Before any change the row carries class rowId; SC-000008 is checked afterwards as a
            // row left untouched.
            Assert.Contains("class=\"rowId\"", Row(grid, "SC-000007")[0]);

            browser.Get("SaveHotFact.aspx");
            browser.Post("SaveHotFact.aspx", "dsType", "CoreGrid", "rowPosition", row, "boolHotFact", "True");
            browser.Get("SetEffect.aspx");
            // The effect column's name is read from the grid's effectCol field; the reply updates
            // the row through changeEffect.
            browser.Post("SetEffect.aspx", "dsType", "CoreGrid", "rowPosition", row, "intEffect", "2", "effectColName", Field(grid, "effectCol"));
            Assert.Contains("changeEffect('" + row + "', 2);", browser.Page);
            string addEntries = "AddMultiEntry.aspx?dsType=CoreGrid&columnName=Issues&cellId=row" + row + "cell4&whatFormat=grid";
            browser.Get(addEntries);
            // LookupItems lists entries each ended by þ. markedRowsCollection names both
            // positions, so the entry goes to SC-000007 and SC-000010 but not to SC-000008.
            browser.Post(addEntries, "Summary", "Marked", "LookupItems", "Grid Review\u00fe", "markedRowsCollection", row + ";" + other, "ok", "OK");

            grid = browser.Get(Grid);
            string first = Row(grid, "SC-000007")[0], next = Row(grid, "SC-000008")[0];
            Assert.Contains("class=\"hotFactRow\"", first);
            Assert.Contains("effect=\"2\"", first);
            Assert.Contains("class=\"rowId\"", next);
            Assert.Contains("effect=\"\"", next);
            // EndsWith "; Grid Review" means the entry follows an entry already there, so
            // SC-000007 and SC-000010 must each hold at least one Issues entry beforehand.
            Assert.EndsWith("; Grid Review", Cell(grid, "SC-000007", "Issues"));
            Assert.EndsWith("; Grid Review", Cell(grid, "SC-000010", "Issues"));
            Assert.DoesNotContain("Grid Review", Cell(grid, "SC-000008", "Issues"));

            // as they were
            browser.Get("SaveHotFact.aspx");
            browser.Post("SaveHotFact.aspx", "dsType", "CoreGrid", "rowPosition", row, "boolHotFact", "False");
            browser.Get("SetEffect.aspx");
            // An empty intEffect clears the effect set above.
            browser.Post("SetEffect.aspx", "dsType", "CoreGrid", "rowPosition", row, "intEffect", "", "effectColName", Field(grid, "effectCol"));
            browser.Get("TagUpdation.aspx");
            // Removing the Issues-Grid Review tag from both marked rows undoes the entries added
            // above.
            browser.Post("TagUpdation.aspx", "FromMenu", "True", "MarkMode", "Marked", "RowIds", row + ";" + other,
                "Hierarchy", "Issues-Grid Review", "AddorRemove", "Remove");
            Assert.DoesNotContain("Grid Review", Stored("SC-000007", "Issues") + Stored("SC-000010", "Issues"));
        }

        [Fact]
        public void Paging_past_the_last_page_stays_on_the_last_page()
        {
            Browser browser = OpenSampleCase("gridthree");
            SetRowsPerPage(browser, 4);
            // lastFirst is the first row of the last page. For 23 rows: (23 - 1) / 4 = 5, times 4
            // is 20, plus 1 is 21, so the last page is rows 21 to 23. For 24 rows it is 21 to 24.
            int count = StoredRows().Count, lastFirst = (count - 1) / 4 * 4 + 1;

            string grid = browser.Get(Grid + "&isCoreClicked=1");
            // Moving next from row 1 must give rows 5 to 8, so the table needs at least eight
            // rows.
            grid = browser.Get(Grid + "&Move=next&firstRow=" + Field(grid, "currentFirstRow"));
            Assert.Equal("e-table - 5 to 8 of " + count + " Records", Field(grid, "GridTitle"));
            grid = browser.Get(Grid + "&Move=last&firstRow=" + Field(grid, "currentFirstRow"));
            Assert.Equal(lastFirst + "-" + count, Field(grid, "currentFirstRow") + "-" + Field(grid, "currentLastRow"));
            // Moving next from the last page keeps the same first and last rows, and the page
            // shows only the rows left, 3 in the 23-row example.
            grid = browser.Get(Grid + "&Move=next&firstRow=" + Field(grid, "currentFirstRow"));
            Assert.Equal(lastFirst + "-" + count, Field(grid, "currentFirstRow") + "-" + Field(grid, "currentLastRow"));
            Assert.Equal(count - lastFirst + 1, Rows(grid).Count);
        }

        [Fact]
        public void Dates_sort_by_year_month_and_day_with_the_unknown_parts_first()
        {
            Browser browser = OpenSampleCase("gridseven");
            // Fifty rows per page keeps a table of up to 50 rows on one page, so the positions
            // compared below are in the whole order.
            SetRowsPerPage(browser, 50);
            browser.Get(Grid + "&isCoreClicked=1");

            // SC-000003 is of 1998 (month and day unknown), SC-000004 of March 1998 (day unknown), SC-000005 of 17 March 1998.
            string[] ascending = Column(browser.Get(Grid + "&sort=DocDate&sortOrder=Ascending"), "DocID");
            Assert.True(Array.IndexOf(ascending, "SC-000002") < Array.IndexOf(ascending, "SC-000003"));
            Assert.True(Array.IndexOf(ascending, "SC-000003") < Array.IndexOf(ascending, "SC-000004"));
            Assert.True(Array.IndexOf(ascending, "SC-000004") < Array.IndexOf(ascending, "SC-000005"));
            string[] descending = Column(browser.Get(Grid + "&sort=DocDate&sortOrder=Descending"), "DocID");
            // Descending must be the exact reverse of ascending, including the order among records
            // with equal dates.
            Assert.Equal(ascending.Reverse(), descending);
        }

        [Fact]
        public void The_grid_refuses_an_empty_value_in_a_field_its_form_requires()
        {
            Browser browser = OpenSampleCase("gridsix");
            string grid = browser.Get(Grid + "&isCoreClicked=1");
            // The grid lists required fields in lower case, each followed by '/'. The post below
            // changes '/' to ','.
            Assert.Equal("docid/", Field(grid, "isMandatory"));
            string row = Position(grid, "SC-000004"), title = Stored("SC-000004", "Title");

            browser.Get(Validation);
            // The values give an empty DocID followed by a new title, so the required-field check
            // must refuse the whole edit.
            browser.Post(Validation, "gridEditColumnDataType", "DocID:SEFT_FixedLengthText/Title:SEFT_FixedLengthText/",
                "gridEditColumnFieldName", "DocID/Title/", "gridEditColumnValues", "\u00feAnother title\u00fe",
                "mandatoryFld", Field(grid, "isMandatory").Replace('/', ','), "rowInfo", row + ":1", "currentRow", row,
                "queryStringToSaveEditGrid", Field(grid, "queryStringToSaveEditGrid"), "gridSaveAutoWithoutPrompt", "1");
            Assert.Contains("DocID is a required field.", browser.Page);
            // The title is unchanged as well: nothing from the refused edit is stored.
            Assert.Equal(title, Stored("SC-000004", "Title"));
        }

        [Fact]
        public void The_characters_per_cell_set_in_MaxRows_shorten_the_grid_cells()
        {
            Browser browser = OpenSampleCase("gridfive");
            browser.Get("MaxRows.aspx");
            browser.Post("MaxRows.aspx", "visibleChrInCell", "12", "visibleChrBtn", "Set");
            // The finally block sets the limit back to 2000 even when the assertion fails, so
            // later tests see whole cells.
            try
            {
                string grid = browser.Get(Grid + "&isCoreClicked=1");
                // cut to its first 12 characters, back to the last whole word
                string start = Stored("SC-000001", "Summary").Substring(0, 12);
                Assert.Equal(start.Substring(0, start.LastIndexOf(' ')) + "...", Cell(grid, "SC-000001", "Summary"));
            }
            finally
            {
                browser.Get("MaxRows.aspx");
                browser.Post("MaxRows.aspx", "visibleChrInCell", "2000", "visibleChrBtn", "Set");
            }
        }
    }
}
