/*
 * Checks login, logout, password change and the start page through Browser. It also asks the
 * licensing service, through the fixture, which sessions exist and whether a user is locked out,
 * to confirm what a login or logout did on the server. Each test uses a different user, so one
 * test's sessions don't change another's results.
 */
using Xunit;

namespace WebBlaze.Tests
{
    // Jobs 1-5: start, log in, log out, change password, start page; and the licensing service's rules.
    [Collection("site")]
    public class SignInTests
    {
        private readonly SiteFixture m_Site;

        public SignInTests(SiteFixture site)
        {
            m_Site = site;
        }

        /// <summary>
        /// Sessions come back as XML sorted by user name; a user counts as listed when an exact
        /// UserName element holds the name.
        /// </summary>
        private bool IsSessionListed(string user)
        {
            return m_Site.CallLicensingService("GetCurrentSessionItems", "eSortField=eUserName&eSortOrder=eSortAscending")
                .Contains("<UserName>" + user + "</UserName>");
        }

        [Fact]
        public void Log_in_registers_the_session_and_a_wrong_password_is_refused()
        {
            Browser browser = new Browser(m_Site);
            Assert.False(browser.LogIn("jsmith", "wrong"));
            // A refused login returns the login page with this message, not a redirect.
            Assert.Contains("Login Failed.  Please re-enter username and password.", browser.Page);

            Assert.True(browser.LogIn("jsmith", "smith-pass"));
            // A successful login returns a page that goes on to open a case.
            Assert.Contains("openSelectedCase('fromLogin'", browser.Page);
            Assert.True(IsSessionListed("jsmith"));
        }

        [Fact]
        public void Log_out_removes_the_session()
        {
            Browser browser = new Browser(m_Site);
            Assert.True(browser.LogIn("kchan", "chan-pass"));
            Assert.True(IsSessionListed("kchan"));

            browser.Get("Logout.aspx");
            // Logout must remove the session from the service's list, not just end the browser's
            // session.
            Assert.False(IsSessionListed("kchan"));
            browser.Get("index.aspx");
            // After logout the start page redirects to the login page.
            Assert.Contains("Login.aspx", browser.Location);
        }

        [Fact]
        public void A_changed_password_logs_in_and_the_old_one_is_refused()
        {
            Browser browser = new Browser(m_Site);
            Assert.True(browser.LogIn("tnguyen", "nguyen-pass"));
            browser.OpenCase("Sample Case");
            browser.Get("Password.aspx");
            browser.Post("Password.aspx", "oldPassword", "nguyen-pass", "newPassword", "nguyen-pass-2", "passwordAgain", "nguyen-pass-2", "ok", "OK");
            Assert.Contains("You have successfully changed your password.", browser.Page);
            browser.Get("Logout.aspx");

            // A fresh Browser has no cookies, so each login here starts without the earlier
            // session.
            Assert.False(new Browser(m_Site).LogIn("tnguyen", "nguyen-pass"));
            Assert.True(new Browser(m_Site).LogIn("tnguyen", "nguyen-pass-2"));
        }

        [Fact]
        public void The_start_page_is_served_to_a_logged_in_user_only()
        {
            Browser anonymous = new Browser(m_Site);
            anonymous.Get("index.aspx");
            // Without login the start page redirects to Login.aspx, with index.aspx URL-encoded as
            // the ReturnUrl.
            Assert.Contains("Login.aspx?ReturnUrl=%2findex.aspx", anonymous.Location);

            Browser browser = new Browser(m_Site);
            Assert.True(browser.LogIn("admin", "admin-pass"));
            browser.Get("index.aspx");
            Assert.Contains("<frame name=\"NavigationBar\"", browser.Page);
        }

        [Fact]
        public void The_licensing_service_keeps_one_session_per_user_and_locks_out_after_failures()
        {
            Browser first = new Browser(m_Site);
            Assert.True(first.LogIn("rdavis", "davis-pass"));
            first.Get("index.aspx");
            // a second login from the same machine replaces the session; one from elsewhere is refused
            Assert.True(new Browser(m_Site).LogIn("rdavis", "davis-pass"));
            // The service refuses a new session for the same user from another machine.
            Assert.Contains(">false<", m_Site.CallLicensingService("AddNewSession", "session_id=other&user_name=rdavis&client_machine=elsewhere"));

            // Three recorded failures for an unknown user are enough for a lockout.
            for (int i = 0; i < 3; i++)
                m_Site.CallLicensingService("RecordLoginFailure", "userName=nobody&clientMachine=127.0.0.1");
            Assert.Contains(">true<", m_Site.CallLicensingService("IsUserLockedOut", "userName=nobody"));
            // A user with no recorded failures is not locked out.
            Assert.Contains(">false<", m_Site.CallLicensingService("IsUserLockedOut", "userName=rdavis"));
        }
    }
}
