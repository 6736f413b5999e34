/*
 * Drives the site through a Browser and checks the record form, lookups and their editing,
 * tallies, print preview, marked family summaries, links and the DocID uniqueness checks. Each
 * test logs in as its own user through Open before it touches any other page. Expected values come
 * from the sample case's XML tables, read from disk with Table and Value, so counts and entries
 * follow whatever the data holds. A test that changes a lookup entry puts it back, because other
 * tests read the same tables.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;

namespace WebBlaze.Tests
{
    // Jobs 11-15: form, lookups, tally, print preview and marked summaries, links; and the rules they rest on.
    [Collection("site")]
    public class FormLookupTallyTests
    {
        /// <summary>
        /// The core collection's form page; tests append RecordRequest, currentPos, Position or
        /// formName and tableName to it.
        /// </summary>
        private const string Form = "Form.aspx?DBCollectionId=core&dsType=CoreGrid";
        private const string AuthorsLookup = "Lookup.aspx?lookupName=AuthorsLookup&lookupFieldName=Author&dsType=CoreGrid";
        private const string PrintPreview = "PrintPreview.aspx?dsType=CoreGrid";
        /// <summary>
        /// Gives DataRoot for reading the stored tables and is handed to each new Browser.
        /// </summary>
        private readonly SiteFixture m_Site;

        public FormLookupTallyTests(SiteFixture site)
        {
            m_Site = site;
        }

        // Logs the user in, opens the sample case and opens the form, which puts the core grid's record set in the session.
        private Browser Open(string user)
        {
            Browser browser = new Browser(m_Site);
            // Each user's password is its name plus "-pass"; a refused login fails the test here,
            // before any page is checked.
            Assert.True(browser.LogIn(user, user + "-pass"));
            browser.OpenCase("Sample Case");
            browser.Get(Form + "&retrieveAll=1");
            return browser;
        }

        private XElement Table(string name)
        {
            // Reads the file again on every call, so it shows whatever the site has saved up to
            // that moment.
            return XElement.Load(m_Site.DataRoot + "/CaseData/Sample Case/Database/" + name + ".xml");
        }

        private static string Value(XElement row, string field)
        {
            // A row with no Value element for the field gives an empty string, and values are
            // trimmed, so the Length > 0 filters below treat a missing field and a blank one
            // alike.
            XElement value = row.Elements("Value").FirstOrDefault(v => (string)v.Attribute("field") == field);
            return value == null ? string.Empty : value.Value.Trim();
        }

        private static string[] DocIds(string page)
        {
            // Keeps each ID in the order it first appears. For a page that mentions SC-000003,
            // then SC-000001, then SC-000003 again, the result is { "SC-000003", "SC-000001" }.
            // IDs such as SC-FORM-1 are not matched.
            return Regex.Matches(page, @"SC-0000\d\d").Cast<Match>().Select(m => m.Value).Distinct().ToArray();
        }

        private static void AssertTally(string page, IEnumerable<IGrouping<string, XElement>> counts)
        {
            // Each group needs a cell holding its escaped key, then a right-aligned cell holding
            // its row count. For example, three rows with the same value need that value followed
            // by 3. Rows on the page with no matching group are not checked.
            foreach (IGrouping<string, XElement> value in counts)
                Assert.Matches("<td>" + Regex.Escape(value.Key) + @"</td>\s*<td align=""right"">" + value.Count() + "</td>", page);
        }

        [Fact]
        public void The_form_shows_record_n_of_m_moves_saves_an_edited_field_and_adds_a_record()
        {
            Browser browser = Open("form1");
            // The record count is taken from the stored table, so the "1 of N Records" text is
            // checked against the data and not against a fixed number.
            int count = Table("e-table").Elements("Row").Count();
            Assert.Contains("1 of " + count + " Records", browser.Page);
            // Moving next from position 1 must land on SC-000002.
            Assert.Contains("value=\"SC-000002\" name=\"FormDocId\"", browser.Get(Form + "&RecordRequest=next&currentPos=1"));
            Assert.Contains("2 of " + count + " Records", browser.Page);
            Assert.Contains("1 of " + count + " Records", browser.Get(Form + "&RecordRequest=prev&currentPos=2"));

            Assert.Contains("Add New Record", browser.Get(Form + "&RecordRequest=add"));
            // fieldNames and fieldValues pair up by position, with þ between the items: DocID gets
            // SC-FORM-1 and Title gets the second value.
            browser.Post(Form + "&RecordRequest=add", "fieldNames", "DocIDþTitle", "fieldValues", "SC-FORM-1þAdded from the form",
                "HotFact", "false", "HotfactState", "false");
            // After the add, a fresh retrieveAll shows one more record and goes back to position
            // 1.
            Assert.Contains("1 of " + (count + 1) + " Records", browser.Get(Form + "&retrieveAll=1"));

            // the new record sorts last by DocID; a field edited there is saved into the table
            Assert.Contains("value=\"SC-FORM-1\" name=\"FormDocId\"", browser.Get(Form + "&Position=" + (count + 1)));
            // A post with no RecordRequest saves its fields into the record the form is on, which
            // here is the one just added at position count + 1.
            browser.Post(Form, "fieldNames", "Summary", "fieldValues", "Edited in the form", "HotFact", "false", "HotfactState", "false");
            Assert.Contains(">Edited in the form</textarea>", browser.Page);
            // Single also proves that the add made exactly one row with this DocID.
            XElement added = Table("e-table").Elements("Row").Single(r => Value(r, "DocID") == "SC-FORM-1");
            Assert.Equal("Added from the form", Value(added, "Title"));
            Assert.Equal("Edited in the form", Value(added, "Summary"));

            Assert.Contains("Change to Edit mode?", browser.Get("ConfirmDialog.aspx?isGridEditable=false"));
        }

        [Fact]
        public void Lookup_lists_the_entries_of_a_field_and_EditLookup_adds_one_that_Lookup_deletes()
        {
            Browser browser = Open("form2");
            browser.Get(AuthorsLookup);
            // Code and Name go into the pattern unescaped, so lookup entries holding regex
            // characters would not match as literal text.
            foreach (XElement entry in Table("AuthorsLookup").Elements("Row"))
                Assert.Matches("<td class=\"clLookup\">" + Value(entry, "Code") + "</td>\\s*<td class=\"clLookup\">" + Value(entry, "Name") + "</td>", browser.Page);

            // whatToDo=0 asks for a new entry; the edit test below uses whatToDo=1 on the same
            // page.
            string add = "EditLookup.aspx?lookupFieldName=Author&whatToDo=0&lookupName=AuthorsLookup&headerTitle=Authors";
            Assert.Contains("New Entry for Authors", browser.Get(add));
            Assert.Contains("reloadLookup();", browser.Post(add, "shortcut", "FA", "val", "Form Author", "save", "Save"));
            Assert.Matches("FA</td>\\s*<td class=\"clLookup\">Form Author<", browser.Get(AuthorsLookup));

            // editSuccess -1, together with the entry's shortcut and value, deletes it. The test
            // checks both the page and the stored table, which leaves the lookup as the other
            // tests expect.
            browser.Post(AuthorsLookup, "editSuccess", "-1", "itemShortCut", "FA", "itemValue", "Form Author");
            Assert.DoesNotMatch(">FA</td>", browser.Page);
            Assert.DoesNotContain(Table("AuthorsLookup").Elements("Row"), r => Value(r, "Code") == "FA");
        }

        [Fact]
        public void A_form_opened_by_its_name_shows_that_name_in_its_title()
        {
            Browser browser = Open("form5");
            // Field reads the form's hidden formTitle value. The title joins formName, tableName
            // and the position given in the query.
            string title = GridTests.Field(browser.Get(Form + "&formName=Documents&tableName=e-table&Position=2"), "formTitle");
            Assert.Equal("Documents / e-table - 2 of " + Table("e-table").Elements("Row").Count() + " Records", title);
        }

        [Fact]
        public void Tally_counts_each_value_of_a_column_as_the_records_hold_it()
        {
            Browser browser = Open("form3");
            // An empty DateTallyType gives the plain tally of each value, with no grouping by date
            // part.
            browser.Get("Tally.aspx?columnName=DocType&dsType=CoreGrid&DateTallyType=");
            Assert.Contains("Tally of DocType", browser.Page);
            // Rows with an empty DocType are left out of the expected groups, because the tally
            // lists only values that records hold.
            AssertTally(browser.Page, Table("e-table").Elements("Row").Where(r => Value(r, "DocType").Length > 0).GroupBy(r => Value(r, "DocType")));
        }

        [Fact]
        public void PrintPreview_lists_the_marked_rows_only_when_asked_and_MarkedSummary_gathers_their_families()
        {
            Browser browser = Open("form4");
            browser.Get(PrintPreview);
            Assert.Contains("SC-000002", browser.Post(PrintPreview, "printSelection", "all"));
            // markedCollection names positions 1 and 3, separated by ';'. DocIds keeps page order,
            // so the assertion checks both which records are printed and in what order.
            Assert.Equal(new[] { "SC-000001", "SC-000003" }, DocIds(browser.Post(PrintPreview, "printSelection", "marked", "markedCollection", "1;3")));

            // SC-000004 is the attachment of the email SC-000005: marking it brings its family
            string summary = "MarkedSummary.aspx?dsType=CoreGrid&whatToDo=familySummary";
            Assert.Contains("Include Family Summaries", browser.Get(summary));
            // Position 4 is marked, with the options for all children and the top-level parent
            // turned on.
            browser.Post(summary, "markedRowsCollection", "4", "Summary", "Marked", "IncludeAllChildrenCheckBox", "on",
                "UseTopLevelParent", "on", "MarkAddedSummaries", "on", "ok", "OK");
            // Afterwards, printing "all" lists just the two family members. The record set the
            // print preview reads now holds only that family.
            Assert.Contains("CopyMarkedRowsValue('1;2')", browser.Page);
            browser.Get(PrintPreview);
            Assert.Equal(new[] { "SC-000004", "SC-000005" }, DocIds(browser.Post(PrintPreview, "printSelection", "all")));
        }

        [Fact]
        public void Links_lists_the_documents_and_transcript_pages_a_record_links_to()
        {
            Browser browser = Open("form5");
            browser.Get("Links.aspx?Position=6&dsType=CoreGrid");
            Assert.Contains("showThisRow('core','SC-000001'", browser.Page);
            Assert.Contains("showThisRow('core','SC-000005'", browser.Page);
            // The page HTML-encodes the quotes, so the test matches the &#39; form. The same 2 and
            // 14 appear in the label checked next.
            Assert.Contains("showThisTranFromLink(&#39;T|SMITHD~1.TXT&#39;,2,14);", browser.Page);
            Assert.Contains(">Smith Deposition 2:14</td>", browser.Page);
        }

        [Fact]
        public void A_duplicate_DocID_is_refused_by_the_validation_and_by_the_save()
        {
            Browser browser = Open("form6");
            browser.Get("FormEditValidation.aspx");
            // With isAddMode true, the DocID is checked against every existing record.
            browser.Post("FormEditValidation.aspx", "fieldNames", "DocIDþTitle", "fieldValues", "SC-000003þCopy", "isAddMode", "true");
            Assert.Contains("Cannot have duplicate value for docid.", browser.Page);
            browser.Get("FormEditValidation.aspx");
            browser.Post("FormEditValidation.aspx", "fieldNames", "DocIDþTitle", "fieldValues", "SC-NEW-6þCopy", "isAddMode", "true");
            Assert.DoesNotContain("Cannot have duplicate value", browser.Page);

            // editing SC-000002: another record's DocID is refused, its own passes
            string record = GridTests.Field(browser.Get(Form + "&Position=2"), "formUUID");
            Assert.Equal("SC-000002", GridTests.Field(browser.Page, "FormDocId"));
            foreach (string docId in new[] { "SC-000001", "SC-000002" })
            {
                browser.Get("FormEditValidation.aspx");
                browser.Post("FormEditValidation.aspx", "fieldNames", "DocIDþTitle", "fieldValues", docId + "þCopy", "isAddMode", "false", "formUUID", record);
                // Only another record's DocID must give the message; the record's own DocID must
                // pass.
                Assert.Equal(docId == "SC-000001", browser.Page.Contains("Cannot have duplicate value for docid."));
            }

            int count = Table("e-table").Elements("Row").Count();
            browser.Get(Form + "&RecordRequest=add");
            // The save checks the DocID itself, with its own wording. The unchanged row count
            // shows the record was not stored.
            browser.Post(Form + "&RecordRequest=add", "fieldNames", "DocIDþTitle", "fieldValues", "SC-000003þCopy",
                "HotFact", "false", "HotfactState", "false");
            Assert.Contains("The value \"SC-000003\" of the unique column DocID is already in use.", browser.Page);
            Assert.Equal(count, Table("e-table").Elements("Row").Count());
        }

        [Fact]
        public void Tally_by_year_counts_the_dates_of_each_year()
        {
            Browser browser = Open("form7");
            browser.Get("Tally.aspx?columnName=DocDate&dsType=CoreGrid&DateTallyType=Y");
            Assert.Contains("Tally of DocDate by Year", browser.Page);
            // The year is the first four characters of the stored DocDate. Substring would throw
            // on a non-empty value shorter than four characters.
            AssertTally(browser.Page, Table("e-table").Elements("Row").Where(r => Value(r, "DocDate").Length > 0).GroupBy(r => Value(r, "DocDate").Substring(0, 4)));
        }

        [Fact]
        public void Tally_by_day_counts_the_dates_of_each_day()
        {
            Browser browser = Open("form7");
            browser.Get("Tally.aspx?columnName=DocDate&dsType=CoreGrid&DateTallyType=D");
            Assert.Contains("Tally of DocDate by Day", browser.Page);
            // The day key is characters 8 and 9 of the stored date. The pattern ties that key,
            // through the row's title attribute, to the count cell and ignores the label cell.
            foreach (IGrouping<string, XElement> day in Table("e-table").Elements("Row").Where(r => Value(r, "DocDate").Length > 0).GroupBy(r => Value(r, "DocDate").Substring(8, 2)))
                Assert.Matches(@"title="" eq &quot;\* " + day.Key + @", \*&quot;"">\s*<td>[^<]*</td>\s*<td align=""right"">" + day.Count() + "</td>", browser.Page);
        }

        [Fact]
        public void A_lookup_entry_edited_takes_its_new_shortcut_and_value_unless_the_shortcut_is_taken()
        {
            Browser browser = Open("form8");
            string edit = "EditLookup.aspx?lookupFieldName=Author&whatToDo=1&lookupName=AuthorsLookup&headerTitle=Authors";
            Assert.Contains("Edit Entry for Authors", browser.Get(edit));
            // oldShortCut and oldValue pick the entry to change; the new shortcut and value
            // replace both.
            browser.Post(edit, "shortcut", "TWR", "val", "Tom Wright", "oldShortCut", "TW", "oldValue", "Thomas Wright", "save", "Save");
            Assert.Matches("TWR</td>\\s*<td class=\"clLookup\">Tom Wright<", browser.Get(AuthorsLookup));
            Assert.DoesNotContain("Thomas Wright", browser.Page);

            browser.Get(edit);
            // JS is taken by another entry, so the page refuses this edit and names the clashing
            // shortcut.
            browser.Post(edit, "shortcut", "JS", "val", "Tom Wright", "oldShortCut", "TWR", "oldValue", "Tom Wright", "save", "Save");
            Assert.Contains("the SHORTCUT field set to &quot;JS.&quot;", browser.Page);

            // back as it was for the other tests
            browser.Get(edit);
            // Restores TW / Thomas Wright and then checks the stored table, since other tests
            // expect that entry.
            browser.Post(edit, "shortcut", "TW", "val", "Thomas Wright", "oldShortCut", "TWR", "oldValue", "Tom Wright", "save", "Save");
            Assert.Contains(Table("AuthorsLookup").Elements("Row"), r => Value(r, "Code") == "TW" && Value(r, "Name") == "Thomas Wright");
        }
    }
}
