/*
 * Drives the running site through Browser sessions to check opening a case, the case tree and
 * tagging. It covers which cases a user's groups show, the case password dialog and how its tries
 * are counted, and a tree sort kept for later logins. It also covers loading a transcript into the
 * shared case explorer file, and adding, removing and viewing tags on grid rows. Every class in
 * the "site" collection shares one SiteFixture, so xUnit runs them one at a time over the same
 * data, and several tests put changed data back afterwards.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;

namespace WebBlaze.Tests
{
    // Jobs 6-8: open a case, the case tree, tagging.
    [Collection("site")]
    public class CaseTests
    {
        /// <summary>
        /// The shared fixture, passed in by xUnit for the collection; it gives each Browser the
        /// site and gives the tests the data root to read files from.
        /// </summary>
        private readonly SiteFixture m_Site;

        public CaseTests(SiteFixture site)
        {
            m_Site = site;
        }

        [Fact]
        public void A_user_opens_only_the_cases_of_his_groups_and_a_protected_case_needs_its_password()
        {
            // This user's groups reach Privileged Matter but not Sample Case, so the case list
            // shows only the first.
            Browser browser = new Browser(m_Site);
            Assert.True(browser.LogIn("mlee", "lee-pass"));
            browser.Get("CaseOpen.aspx");
            Assert.Contains(">Privileged Matter<", browser.Page);
            Assert.DoesNotContain(">Sample Case<", browser.Page);

            // OpenCase returns the page that answers the choice; for a protected case it calls
            // casePasswordDialog instead of opening the case.
            Assert.Contains("casePasswordDialog(", browser.OpenCase("Privileged Matter"));
            browser.Get("CasePasswordDialog.aspx");
            // A wrong password leaves the dialog result unset, and the workspace then shows the
            // error, so no case was opened.
            browser.Post("CasePasswordDialog.aspx", "casePassword", "wrong", "ok.x", "1", "ok.y", "1");
            Assert.DoesNotContain("casepassworddialogresult = 1", browser.Page);
            Assert.Contains("Invalid Case Password", browser.Get("Workspace.aspx"));

            browser.Get("CasePasswordDialog.aspx");
            // The right password on a freshly requested dialog sets the result to 1; after that
            // the workspace has no error and the toolbar names the case.
            browser.Post("CasePasswordDialog.aspx", "casePassword", "matter-pass", "ok.x", "1", "ok.y", "1");
            Assert.Contains("casepassworddialogresult = 1", browser.Page);
            Assert.DoesNotContain("Invalid Case Password", browser.Get("Workspace.aspx"));
            Assert.Contains("Privileged Matter", browser.Get("Toolbar.aspx"));
        }

        [Fact]
        public void A_correct_case_password_after_two_wrong_ones_opens_the_case()
        {
            Browser browser = new Browser(m_Site);
            Assert.True(browser.LogIn("mlee", "lee-pass"));
            Assert.Contains("casePasswordDialog(", browser.OpenCase("Privileged Matter"));
            browser.Get("CasePasswordDialog.aspx");
            // Two wrong passwords in a row must not use up the tries: the third post, with the
            // right password, still opens the case.
            for (int attempt = 1; attempt <= 2; attempt++)
            {
                browser.Post("CasePasswordDialog.aspx", "casePassword", "wrong", "ok.x", "1", "ok.y", "1");
                Assert.DoesNotContain("casepassworddialogresult = 1", browser.Page);
            }
            browser.Post("CasePasswordDialog.aspx", "casePassword", "matter-pass", "ok.x", "1", "ok.y", "1");
            Assert.Contains("casepassworddialogresult = 1", browser.Page);
            Assert.DoesNotContain("Too many attempts", browser.Page);
            Assert.DoesNotContain("Invalid Case Password", browser.Get("Workspace.aspx"));
            Assert.Contains("Privileged Matter", browser.Get("Toolbar.aspx"));
        }

        [Fact]
        public void Opening_the_case_password_dialog_again_uses_up_no_attempt()
        {
            Browser browser = new Browser(m_Site);
            Assert.True(browser.LogIn("mlee", "lee-pass"));
            Assert.Contains("casePasswordDialog(", browser.OpenCase("Privileged Matter"));
            // the dialog is opened and cancelled (closed on the client) four times
            for (int opened = 1; opened <= 4; opened++)
                Assert.DoesNotContain("Too many attempts", browser.Get("CasePasswordDialog.aspx"));
            // Only posted passwords count as tries, so after four plain views of the dialog the
            // correct password is still accepted on the first post.
            browser.Post("CasePasswordDialog.aspx", "casePassword", "matter-pass", "ok.x", "1", "ok.y", "1");
            Assert.Contains("casepassworddialogresult = 1", browser.Page);
            Assert.Contains("Privileged Matter", browser.Get("Toolbar.aspx"));
        }

        [Fact]
        public void The_case_tree_lists_the_databases_and_transcripts_of_the_case_folder()
        {
            Browser browser = new Browser(m_Site);
            Assert.True(browser.LogIn("kchan", "chan-pass"));
            // An unprotected case opens at once: the answer calls openSelectedCase rather than the
            // password dialog.
            Assert.Contains("openSelectedCase('fromCaseOpen'", browser.OpenCase("Sample Case"));
            // The tree shows the Core database with its type in parentheses, and a Transcripts
            // node with its count of two.
            string tree = browser.Get("CaseTree.aspx");
            Assert.Contains(">Core</a> (Documents)", tree);
            Assert.Contains("Transcripts (2)", tree);
            Assert.Contains("Doe Deposition", tree);
            Assert.Contains("Smith Deposition", tree);

            // A sort is kept in the shared Case Explorer: the tree of the next login keeps it.
            string folder = Regex.Match(tree, "value=\"([^\"]*)\" name=\"swCaseXmlParentPath\"").Groups[1].Value;
            // The folder came from the hidden swCaseXmlParentPath input; the regex expects value
            // before name in that tag and gives an empty string if the tree lacks it. A descending
            // transcript sort is then saved for that folder.
            browser.Get("SaveSWCaseXmlDetails.aspx");
            browser.Post("SaveSWCaseXmlDetails.aspx", "source", "SortTranscript", "sortOrder", "descending", "swCaseXmlParentPath", folder);
            // A new Browser logs in afresh, so the order it sees comes from the saved case
            // explorer and not from the first session.
            Browser next = new Browser(m_Site);
            Assert.True(next.LogIn("kchan", "chan-pass"));
            next.OpenCase("Sample Case");
            tree = next.Get("CaseTree.aspx");
            // In descending order, the transcript that sorts later by name must come first in the
            // tree.
            Assert.True(tree.IndexOf(">Smith Deposition<") < tree.IndexOf(">Doe Deposition<"), "the tree lost the sort");
            // The sort is set back to ascending, so other tests see the tree in its usual order.
            browser.Get("SaveSWCaseXmlDetails.aspx");
            browser.Post("SaveSWCaseXmlDetails.aspx", "source", "SortTranscript", "sortOrder", "ascending", "swCaseXmlParentPath", folder);
        }

        [Fact]
        public void A_transcript_loaded_into_a_Case_Explorer_without_a_Transcripts_folder_keeps_the_items_it_holds()
        {
            Browser browser = new Browser(m_Site);
            Assert.True(browser.LogIn("kchan", "chan-pass"));
            browser.OpenCase("Sample Case");
            string folder = Regex.Match(browser.Get("CaseTree.aspx"), "value=\"([^\"]*)\" name=\"swCaseXmlParentPath\"").Groups[1].Value;
            // This is the explorer file shared by all users of the case; its text is kept so the
            // finally block can write it back.
            string explorer = Path.Combine(m_Site.DataRoot, "CaseData", "Sample Case", "Profiles", "All Users", "SwCase.xml");
            string kept = File.ReadAllText(explorer);
            try
            {
                // The explorer is replaced with one top-level item and no Transcripts folder,
                // which is the case this load must handle.
                File.WriteAllText(explorer, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<SWCASE>\r\n" +
                    "  <ITEM Name=\"Damages Memo\" Level=\"1\" Searchable=\"TRUE\" Checked=\"FALSE\" Expanded=\"FALSE\" Extra=\"Damages Memo.txt\" />\r\n</SWCASE>\r\n");
                browser.Get("SaveSWCaseXmlDetails.aspx");
                // The load posts the transcript's file name, description and searchable flag for
                // the explorer folder taken from the tree.
                browser.Post("SaveSWCaseXmlDetails.aspx", "source", "LoadTranscript", "fileName", "Poe Deposition.txt",
                    "description", "Poe Deposition", "isSearchable", "true", "swCaseXmlParentPath", folder);
                XElement saved = XElement.Load(explorer);
                // The item already present stays the only top-level ITEM.
                Assert.Equal(new[] { "Damages Memo" }, saved.Elements("ITEM").Select(item => (string)item.Attribute("Name")));
                // The loaded transcript sits alone in a Transcripts FOLDER that the load created.
                Assert.Equal(new[] { "Poe Deposition" }, saved.Elements("FOLDER").Where(f => (string)f.Attribute("Name") == "Transcripts")
                    .Elements("ITEM").Select(item => (string)item.Attribute("Name")));
            }
            finally
            {
                // The original explorer is written back whatever the assertions did.
                File.WriteAllText(explorer, kept);
            }
        }

        [Fact]
        public void A_tag_added_to_one_row_that_already_has_it_leaves_the_row_as_it_was()
        {
            Browser browser = new Browser(m_Site);
            Assert.True(browser.LogIn("gridtag", "gridtag-pass"));
            browser.OpenCase("Sample Case");
            // The grid page is kept so GridTests.Position can look up the rows' positions in it.
            string grid = browser.Get("Grid.aspx?dsType=CoreGrid&isCoreClicked=1");

            // SC-000001 has the issue Contract: no row changes, and the page answers as for a change
            browser.Get("TagUpdation.aspx");
            // RowIds carries the row's position, Hierarchy the tag as category-value, and
            // AddorRemove the action.
            browser.Post("TagUpdation.aspx", "FromMenu", "True", "RowIds", GridTests.Position(grid, "SC-000001"),
                "Hierarchy", "Issues-Contract", "AddorRemove", "Add");
            Assert.Contains("WriteToLogFile();", browser.Page);
            // The database file is read from disk: the row's Issues field must still hold Contract
            // once, not twice.
            XElement row = XElement.Load(m_Site.DataRoot + "/CaseData/Sample Case/Database/e-table.xml").Elements("Row")
                .Single(r => (string)r.Element("Value") == "SC-000001");
            Assert.Equal(new[] { "Contract" }, row.Elements("Value").Single(v => (string)v.Attribute("field") == "Issues").Elements("Item").Select(i => i.Value));
        }

        [Fact]
        public void Tags_applied_to_marked_rows_are_read_back_by_the_tag_view()
        {
            Browser browser = new Browser(m_Site);
            Assert.True(browser.LogIn("gridtag", "gridtag-pass"));
            browser.OpenCase("Sample Case");
            string grid = browser.Get("Grid.aspx?dsType=CoreGrid&isCoreClicked=1");
            // The Privilege tag's full value is taken from the tag view's input whose label is
            // Privilege.
            string tag = Regex.Match(browser.Get("TagView.aspx"), "value=\"(Issues-[^\"]*)\"> Privilege<").Groups[1].Value;

            // the grid's client posts the positions of the rows marked
            string marked = GridTests.Position(grid, "SC-000006") + ";" + GridTests.Position(grid, "SC-000009");
            browser.Get("TagUpdation.aspx");
            browser.Post("TagUpdation.aspx", "FromMenu", "True", "MarkMode", "Marked", "RowIds", marked, "Hierarchy", tag, "AddorRemove", "Add");
            Assert.Contains("ReloadGridFromTagView('CoreGrid')", browser.Page);

            // Rows on both sides of the two marked ones are checked as well, so a tag landing on a
            // neighbour would show. Each check posts the DocId to TagSelection.aspx and looks in
            // its IssueItems field.
            string[] tagged = new[] { "SC-000005", "SC-000006", "SC-000007", "SC-000009", "SC-000010" }.Where(docId =>
            {
                browser.Get("TagSelection.aspx");
                browser.Post("TagSelection.aspx", "DocId", docId);
                return GridTests.Field(browser.Page, "IssueItems").Contains("<Item>Privilege</Item>");
            }).ToArray();
            Assert.Equal(new[] { "SC-000006", "SC-000009" }, tagged);

            browser.Get("TagUpdation.aspx");
            // Removing the tag from the same marked rows puts them back as they were.
            browser.Post("TagUpdation.aspx", "FromMenu", "True", "MarkMode", "Marked", "RowIds", marked, "Hierarchy", tag, "AddorRemove", "Remove");

            // the tag view saves a row's tags as shown: the personal folders shown are the user's own, jsmith's stay
            browser.Get("TagSelection.aspx");
            browser.Post("TagSelection.aspx", "DocId", "SC-000001");
            // The fields are read in this order, so shown[0] to shown[3] are the issues, personal,
            // group and case folders.
            string[] shown = new[] { "IssueItems", "Personal_Folders", "Group_Folders", "Case_Folders" }.Select(f => GridTests.Field(browser.Page, f)).ToArray();
            // This user has no personal folders on the row, so that field is empty.
            Assert.Equal("", shown[1]);
            browser.Get("TagUpdation.aspx");
            // FromMenu False posts the row's tags exactly as the view showed them; the other
            // user's personal folder item must survive the empty PersonalItems.
            browser.Post("TagUpdation.aspx", "FromMenu", "False", "MarkMode", "Marked", "RowIds", GridTests.Position(grid, "SC-000001"),
                "IssueItems", shown[0], "PersonalItems", shown[1], "GroupItems", shown[2], "CaseItems", shown[3]);
            XElement row = XElement.Load(m_Site.DataRoot + "/CaseData/Sample Case/Database/e-table.xml").Elements("Row")
                .Single(r => (string)r.Element("Value") == "SC-000001");
            Assert.Contains("<Item>Key Documents</Item>", row.ToString());
        }

        [Fact]
        public void The_tag_view_shows_the_personal_folders_of_the_user_that_the_row_is_in()
        {
            Browser browser = new Browser(m_Site);
            Assert.True(browser.LogIn("jsmith", "smith-pass"));
            browser.OpenCase("Sample Case");
            browser.Get("Grid.aspx?dsType=CoreGrid&isCoreClicked=1");
            browser.Get("TagSelection.aspx");
            browser.Post("TagSelection.aspx", "DocId", "SC-000001");
            // Logged in as the user who owns that personal folder item, the tag view shows it in
            // Personal_Folders.
            Assert.Equal("<Item>Key Documents</Item>", GridTests.Field(browser.Page, "Personal_Folders"));
        }
    }
}
