using Xunit;

namespace WebBlaze.Tests
{
    // Jobs 6-8: open a case, the case tree, tagging.
    [Collection("site")]
    public class CaseTests
    {
        private readonly SiteFixture m_Site;

        public CaseTests(SiteFixture site)
        {
            m_Site = site;
        }

        [Fact]
        public void A_user_opens_only_the_cases_of_his_groups_and_a_protected_case_needs_its_password()
        {
            Browser browser = new Browser(m_Site);
            Assert.True(browser.LogIn("mlee", "lee-pass"));
            browser.Get("CaseOpen.aspx");
            Assert.Contains(">Privileged Matter<", browser.Page);
            Assert.DoesNotContain(">Sample Case<", browser.Page);

            Assert.Contains("casePasswordDialog(", browser.OpenCase("Privileged Matter"));
            browser.Get("CasePasswordDialog.aspx");
            browser.Post("CasePasswordDialog.aspx", "casePassword", "wrong", "ok.x", "1", "ok.y", "1");
            Assert.DoesNotContain("casepassworddialogresult = 1", browser.Page);
            Assert.Contains("Invalid Case Password", browser.Get("Workspace.aspx"));

            browser.Get("CasePasswordDialog.aspx");
            browser.Post("CasePasswordDialog.aspx", "casePassword", "matter-pass", "ok.x", "1", "ok.y", "1");
            Assert.Contains("casepassworddialogresult = 1", browser.Page);
            Assert.DoesNotContain("Invalid Case Password", browser.Get("Workspace.aspx"));
            Assert.Contains("Privileged Matter", browser.Get("Toolbar.aspx"));
        }

        [Fact]
        public void The_case_tree_lists_the_databases_and_transcripts_of_the_case_folder()
        {
            Browser browser = new Browser(m_Site);
            Assert.True(browser.LogIn("kchan", "chan-pass"));
            Assert.Contains("openSelectedCase('fromCaseOpen'", browser.OpenCase("Sample Case"));
            string tree = browser.Get("CaseTree.aspx");
            Assert.Contains(">Core</a> (Documents)", tree);
            Assert.Contains("Transcripts (2)", tree);
            Assert.Contains("Doe Deposition", tree);
            Assert.Contains("Smith Deposition", tree);
        }
    }
}
