/*
 * Integration tests that drive the web site through a Browser against the shared SiteFixture,
 * posting forms as the pages post them and checking the answers, the files under the fixture's
 * data root and the licensing service. Each test logs in its own user names, so sessions, messages
 * and lockouts of one test do not show up in another. Tests that change site-wide state (login
 * permission, lockout minutes, session timeout) read the current value first and put it back in a
 * finally block. This way a failed assertion cannot leave the other tests in the "site" collection
 * with different settings.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Web;
using Xunit;

namespace WebBlaze.Tests
{
    // Jobs 28-32: alerts and events; net status and messages; login status; date formats and session timeout;
    // the error page. And their rules.
    [Collection("site")]
    public class AlertsAdminTests
    {
        /// <summary>
        /// Fixture shared by all tests of the "site" collection; it supplies the data root and the
        /// licensing service calls.
        /// </summary>
        private readonly SiteFixture m_Site;

        public AlertsAdminTests(SiteFixture site)
        {
            m_Site = site;
        }

        /// <summary>
        /// Logs in, opens "Sample Case" and loads the workspace, so the alert pages find a case
        /// open in the session. A refused login fails the test here.
        /// </summary>
        private Browser CaseOpenedBy(string user, string password)
        {
            Browser browser = new Browser(m_Site);
            Assert.True(browser.LogIn(user, password));
            browser.OpenCase("Sample Case");
            browser.Get("Workspace.aspx");
            return browser;
        }

        private string CaseAlerts()
        {
            // Gives an empty string while the case has no alerts file yet. DoesNotContain checks
            // then pass, and Contains checks fail rather than throw.
            string file = Path.Combine(m_Site.DataRoot, "CaseData", "Sample Case", "Alerts.xml");
            return File.Exists(file) ? File.ReadAllText(file) : string.Empty;
        }

        // Adds an event for the user only, in the case, as the add dialog posts it; answers the dialog's answer.
        private static string AddEvent(Browser browser, string title, string date)
        {
            // The dialog is loaded before its form is posted, the order a user follows. msgType 2
            // with the Case display level makes an event rather than an alert.
            browser.Get("AddAlerts.aspx?Add=1");
            return browser.Post("AddAlerts.aspx?Add=1", "displayLevel", "Case", "msgType", "2", "securityLevel", "1",
                "title", title, "message", "Bring the exhibits.", "eventDate", date, "eventTime", "", "btnSave", "Save");
        }

        // A date as a user who has chosen no date format types and reads it (MMM DD, YYYY).
        private static string InUsersFormat(DateTime date)
        {
            // Invariant culture keeps the month abbreviation in English whatever the machine's
            // culture, so a day in March always prints as "Mar", a two-digit day and the year.
            return date.ToString("MMM dd, yyyy", CultureInfo.InvariantCulture);
        }

        [Fact]
        public void An_added_event_is_listed_within_the_days_set_and_is_viewed_edited_and_deleted()
        {
            Browser browser = CaseOpenedBy("alertlist", "list-pass");
            browser.Get("AlertOption.aspx");
            // The event window is set to 10 days. An event 9 days ahead is listed and one 12 days
            // ahead is not, although both are saved.
            browser.Post("AlertOption.aspx", "txtAlertDays", "7", "txtEventDays", "10", "save", "Save");
            // The refreshAlertFrame script in the dialog's answer marks a successful save.
            Assert.Contains("refreshAlertFrame();", AddEvent(browser, "Hearing", InUsersFormat(DateTime.Today.AddDays(9))));
            AddEvent(browser, "Trial", InUsersFormat(DateTime.Today.AddDays(12)));
            Assert.Contains("title=\"Trial\"", CaseAlerts());

            string list = browser.Get("AlertsEvents.aspx");
            Assert.DoesNotContain(">Trial</a>", list);
            // Group 1 captures the view link of the listed event. HtmlDecode turns the page's
            // &amp; back into & before the link is requested.
            Match hearing = Regex.Match(list, "href=\"(AddAlerts.aspx\\?View=[^\"]+)\"[^>]*>Hearing</a>");
            Assert.True(hearing.Success, list);
            string view = HttpUtility.HtmlDecode(hearing.Groups[1].Value);
            Assert.Contains("value=\"" + InUsersFormat(DateTime.Today.AddDays(9)) + "\"", browser.Get(view));

            // Posting btnSave to the view link edits the event. Moving it to 8 days ahead keeps it
            // inside the 10-day window, so the new title must still be listed.
            browser.Post(view, "displayLevel", "Case", "msgType", "2", "securityLevel", "1", "title", "Hearing on motions",
                "message", "Room 4", "eventDate", InUsersFormat(DateTime.Today.AddDays(8)), "eventTime", "", "btnSave", "Save");
            Assert.Contains(">Hearing on motions</a>", browser.Get("AlertsEvents.aspx"));
            Assert.Contains("<Text>Room 4</Text>", CaseAlerts());

            // The view page is loaded again before the delete is posted, as with the add dialog.
            browser.Get(view);
            browser.Post(view, "btnDelete", "Delete");
            Assert.DoesNotContain("Hearing on motions", browser.Get("AlertsEvents.aspx"));
            Assert.DoesNotContain("Hearing on motions", CaseAlerts());
        }

        [Fact]
        public void An_event_dated_in_the_past_is_flagged_and_not_saved()
        {
            Browser browser = CaseOpenedBy("alertpast", "past-pass");
            AddEvent(browser, "Missed deadline", InUsersFormat(DateTime.Today.AddDays(-1)));
            // The dialog answers "Past" in its isDateCorrect field for a date before today and
            // does not write the event.
            Assert.Contains("value=\"Past\" name=\"isDateCorrect\"", browser.Page);
            Assert.DoesNotContain("Missed deadline", CaseAlerts());
        }

        [Fact]
        public void An_event_date_unreadable_in_the_users_date_format_is_refused()
        {
            Browser browser = CaseOpenedBy("alertunread", "unread-pass");
            // A day of 31 cannot be read in the user's month-first format. The year is next year's
            // so the date is refused as unreadable and not as past.
            AddEvent(browser, "Day-first date", "31/12/" + (DateTime.Today.Year + 1));
            Assert.Contains("value=\"False\" name=\"isDateCorrect\"", browser.Page);
            Assert.DoesNotContain("Day-first date", CaseAlerts());
        }

        [Fact]
        public void A_message_reaches_its_user_and_net_status_ends_a_session_and_denies_logins()
        {
            Browser admin = CaseOpenedBy("alertadmin", "admin-pass");
            Browser clerk = CaseOpenedBy("alertclerk", "clerk-pass");

            // The checkbox id beside the clerk's user name is the clerk's session id.
            Match session = Regex.Match(admin.Get("SendMessage.aspx"), "id=\"(\\w+)\" type=\"checkbox\" user=\"alertclerk\"");
            Assert.True(session.Success);
            string sessionId = session.Groups[1].Value;
            // Both lists end each entry with þ, so one selected session is its id followed by a
            // single þ.
            admin.Post("SendMessage.aspx", "sessionIdCollection", sessionId + "þ", "userNameCollection", "alertclerkþ",
                "MessageText", "The hearing moved to 3 pm.", "messageButton", "Send");
            Assert.Contains("The message has been sent to 1 users.", admin.Page);
            Assert.Contains(">The hearing moved to 3 pm.</td>", clerk.Get("ShowMessage.aspx"));

            Assert.Contains("user=\"alertclerk\"", admin.Get("NetStatus.aspx"));
            Assert.Matches("user=\"alertclerk\"[^\\n]*<td>Sample Case</td>", admin.Page);
            admin.Post("NetStatus.aspx", "sessionIdCollection", sessionId + "þ", "userNameCollection", "alertclerkþ", "killSession", "End Sessions");
            Assert.DoesNotContain("user=\"alertclerk\"", admin.Page);
            Assert.Contains("user=\"alertadmin\"", admin.Page);
            // Once its session is ended, the clerk's next page carries the SessionTimeoutMsg
            // script.
            Assert.Contains("SessionTimeoutMsg();", clerk.Get("ShowMessage.aspx"));

            // Denying logins is site-wide. The finally block asks the licensing service whether
            // logins are still off and allows them again, so other tests can log in even if an
            // assertion here failed.
            admin.Post("NetStatus.aspx", "LoginPermission", "Deny Future Logins");
            try
            {
                Assert.False(clerk.LogIn("alertclerk", "clerk-pass"));
                Assert.Contains("temporarily disabled access", clerk.Get("WebBlazeError.aspx"));
            }
            finally
            {
                if (m_Site.CallLicensingService("GetAllowLogins", "").Contains(">false<"))
                {
                    admin.Get("NetStatus.aspx");
                    admin.Post("NetStatus.aspx", "LoginPermission", "Allow All Logins");
                }
            }
            Assert.True(clerk.LogIn("alertclerk", "clerk-pass"));
        }

        [Fact]
        public void Net_status_is_refused_to_a_user_who_is_no_administrator()
        {
            Browser browser = new Browser(m_Site);
            Assert.True(browser.LogIn("alertnobody", "nobody-pass"));
            browser.Get("NetStatus.aspx");
            Assert.Contains("WebBlazeError.aspx", browser.Location);
            Assert.Contains("You do not have the rights to View or Administer Net Status.", browser.Get("WebBlazeError.aspx"));
        }

        [Fact]
        public void Login_status_shows_the_logs_and_saves_the_lockout_settings()
        {
            Browser auditor = CaseOpenedBy("alertauditor", "auditor-pass");
            string page = auditor.Get("LoginStatus.aspx");
            // Two cells are skipped after the user name to reach the result column; the
            // case-access log has the same layout, with the case name there.
            Assert.Matches(">alertauditor</td>(<td[^>]*>[^<]*</td>){2}<td[^>]*>LoginSuccess</td>", page);
            Assert.Matches(">alertauditor</td>(<td[^>]*>[^<]*</td>){2}<td[^>]*>Sample Case</td>", page);
            // the logs' text, which the save buttons hand to the user without posting
            Assert.Matches("\nalertauditor\t[^\t]*\t[^\t]*\tLoginSuccess\t", page);
            Assert.Matches("\nalertauditor\t[^\t]*\t[^\t]*\tSample Case\t", page);
            Assert.Contains("onclick=\"return saveLogText(&#39;caseAccessText&#39;", page);

            // The current lockout minutes are read first so the finally block can restore them.
            string minutes = Regex.Match(page, "value=\"(\\d+)\" size=\"5\" name=\"loginLockoutMinutes\"").Groups[1].Value;
            try
            {
                auditor.Post("LoginStatus.aspx", "loginLockoutMinutes", "10", "lockoutSettingBtn", "Save");
                Assert.Contains("value=\"10\" size=\"5\" name=\"loginLockoutMinutes\"", auditor.Page);
                Assert.Contains("LoginLockoutMinutes=10", File.ReadAllText(Path.Combine(m_Site.DataRoot, "Settings.ini")));
                // The licensing service receives the setting in seconds: 10 minutes becomes 600.
                Assert.Contains(">600<", m_Site.CallLicensingService("GetLockoutTimeout", ""));
            }
            finally
            {
                auditor.Post("LoginStatus.aspx", "loginLockoutMinutes", minutes, "lockoutSettingBtn", "Save");
            }
        }

        [Fact]
        public void A_user_locked_out_after_the_maximum_failures_logs_in_again_once_login_status_clears_it()
        {
            Browser keeper = new Browser(m_Site);
            Assert.True(keeper.LogIn("alertkeeper", "keeper-pass"));
            // The maximum is read from the page, so the loop fails exactly that many logins, each
            // in a fresh Browser with no session of its own.
            int maximum = int.Parse(Regex.Match(keeper.Get("LoginStatus.aspx"), "value=\"(\\d+)\" size=\"5\" name=\"maximumLoginFailures\"").Groups[1].Value);
            for (int i = 0; i < maximum; i++)
                Assert.False(new Browser(m_Site).LogIn("alertlocked", "wrong"));
            Browser locked = new Browser(m_Site);
            // After the lockout, even the right password is refused.
            Assert.False(locked.LogIn("alertlocked", "locked-pass"));
            Assert.Contains("You have been locked out", locked.Get("WebBlazeError.aspx"));

            Assert.Contains("id=\"alertlocked\"", keeper.Get("LoginStatus.aspx"));
            // The user name list uses the same þ-terminated form as the session lists of net
            // status.
            keeper.Post("LoginStatus.aspx", "userNameCollection", "alertlockedþ", "removeLockout", "Clear Lockouts");
            Assert.DoesNotContain("id=\"alertlocked\"", keeper.Page);
            Assert.True(locked.LogIn("alertlocked", "locked-pass"));
        }

        [Fact]
        public void A_chosen_date_format_formats_the_dates_and_the_session_timeout_is_set()
        {
            Browser browser = CaseOpenedBy("alertformat", "format-pass");
            // before a choice: the site's first date format, the business logic's default
            Assert.Contains("id=\"defaultDate\">[ MMM DD, YYYY (", browser.Get("dateFormat.aspx?isGlobal=0"));
            browser.Post("dateFormat.aspx?isGlobal=0", "dateFormatList", "YYYY/MM/DD", "dateFormatChanged", "true",
                "srDateFormatChanged", "false", "timeFormatChanged", "false", "save", "Save");
            // The choice is stored in the user's own profile Settings.ini, not in the site's.
            Assert.Contains("DefaultDateFormat=YYYY/MM/DD", File.ReadAllText(Path.Combine(m_Site.DataRoot, "Profiles", "alertformat", "Settings.ini")));
            // SC-000001's DocDate, 1997-02-14, in the grid
            Assert.Contains(">1997/02/14<", browser.Get("Grid.aspx?dsType=CoreGrid&id=core&tableName=e-table"));

            // The current timeout is read first so the finally block can restore it.
            string minutes = Regex.Match(browser.Get("SetTimeout.aspx"), "id=\"CurrentTimeout\">(\\d+)<").Groups[1].Value;
            try
            {
                browser.Post("SetTimeout.aspx", "timeMin", "30", "setTimeOutBtn", "Set");
                Assert.Contains("id=\"CurrentTimeout\">30<", browser.Get("SetTimeout.aspx"));
                Assert.Contains("Timeout=30", File.ReadAllText(Path.Combine(m_Site.DataRoot, "Settings.ini")));
                // 30 minutes reach the licensing service as 1800 seconds.
                Assert.Contains(">1800<", m_Site.CallLicensingService("GetSweeperTimeout", ""));
            }
            finally
            {
                browser.Post("SetTimeout.aspx", "timeMin", minutes, "setTimeOutBtn", "Set");
            }
        }

        [Fact]
        public void An_error_in_a_page_shows_the_error_page_and_send_delivers_it_to_the_error_logger()
        {
            Browser browser = CaseOpenedBy("alerterror", "error-pass");
            browser.Get("AlertOption.aspx");
            // "a week" is no number. The saved value makes the alerts page fail when it parses it,
            // which sends the browser to the error page with the parse error's message.
            browser.Post("AlertOption.aspx", "txtAlertDays", "a week", "txtEventDays", "7", "save", "Save");
            browser.Get("AlertsEvents.aspx");
            Assert.Contains("WebBlazeError.aspx", browser.Location);
            string page = browser.Get("WebBlazeError.aspx");
            Assert.Contains("id=\"MessageLabel\">Input string was not in a correct format.<", page);

            // the report's fields are posted with the form, as a browser posts them
            List<string> fields = new List<string> { "Description", "alerterror opened the alerts.", "SendBtn", "Send" };
            // Each hidden field of the error page is added as a name and value pair after the
            // description and the send button. HtmlDecode undoes the page's encoding.
            foreach (Match field in Regex.Matches(page, "<input type=\"hidden\" name=\"([^\"]+)\" value=\"([^\"]*)\">"))
                fields.AddRange(new[] { HttpUtility.HtmlDecode(field.Groups[1].Value), HttpUtility.HtmlDecode(field.Groups[2].Value) });
            Assert.Contains("Thank you for submitting", browser.Post("WebBlazeError.aspx", fields.ToArray()));

            // Reports are found by their description text, since the logger's folder may hold
            // reports from other tests.
            string reports = Path.Combine(m_Site.DataRoot, "..", "errorlogger", "App_Data");
            string report = Array.Find(Array.ConvertAll(Directory.GetFiles(reports, "Error*.xml"), File.ReadAllText),
                text => text.Contains("alerterror opened the alerts."));
            Assert.NotNull(report);
            Assert.Contains("<Value name=\"Message\">Input string was not in a correct format.</Value>", report);
        }
    }
}
