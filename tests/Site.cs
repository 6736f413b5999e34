using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using Xunit;

namespace WebBlaze.Tests
{
    // Starts the site once for the test run with the README's start command, and stops it at the end.
    public class SiteFixture : IDisposable
    {
        /// <summary>
        /// The port also names the data root, so runs on different ports keep separate data.
        /// </summary>
        public readonly int Port = int.Parse(Environment.GetEnvironmentVariable("WEBBLAZE_TEST_PORT") ?? "8090");
        private readonly string m_Top;

        public SiteFixture()
        {
            // This is three levels up from the test output folder, where site.sh is run.
            m_Top = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", ".."));
            // xUnit builds this fixture once for the "site" collection. Every test class in it
            // shares one running site and one data root, and a failed start fails them all.
            Run("start");
        }

        public string BaseUrl { get { return "http://127.0.0.1:" + Port + "/"; } }

        // The working copy of the sample data root the started site uses.
        public string DataRoot { get { return "/tmp/webblaze-" + Port + "/data"; } }

        public void Dispose()
        {
            Run("stop");
        }

        private void Run(string command)
        {
            // site.sh gets the command and the port and must exit with 0. Its output goes into the
            // exception so that a failed start shows why.
            ProcessStartInfo start = new ProcessStartInfo("bash", "site.sh " + command + " " + Port);
            start.WorkingDirectory = m_Top;
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;
            using (Process process = Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                    throw new InvalidOperationException("site.sh " + command + " failed: " + output);
            }
        }

        // Calls a web method of the licensing service as the web app's proxy does, over HTTP POST.
        public string CallLicensingService(string method, string form)
        {
            using (WebClient client = new WebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                // The form is sent as is, so its values must already be URL-encoded.
                return client.UploadString(BaseUrl + "saservice/SessionManager.asmx/" + method, form);
            }
        }
    }

    /// <summary>
    /// The name must match the [Collection("site")] on the test classes.
    /// </summary>
    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<SiteFixture>
    {
    }

    // A browser: an IE user agent, cookies, and the view state of the last page for postbacks.
    public class Browser
    {
        private readonly string m_BaseUrl;
        /// <summary>
        /// Each Browser keeps its own cookies and so its own session.
        /// </summary>
        private readonly CookieContainer m_Cookies = new CookieContainer();

        public Browser(SiteFixture site)
        {
            m_BaseUrl = site.BaseUrl;
        }

        public string Page { get; private set; }
        public string Location { get; private set; }

        public string Get(string page)
        {
            return Send(page, null);
        }

        // Posts the form of the page got last, with its view state and the given fields.
        public string Post(string page, params string[] fieldsAndValues)
        {
            NameValueCollection form = new NameValueCollection();
            // The pattern expects type, name, id and value in that order. Values are HTML-decoded
            // because the page encodes them inside the attribute.
            foreach (Match hidden in Regex.Matches(Page, "<input type=\"hidden\" name=\"(__\\w+)\" id=\"\\w+\" value=\"([^\"]*)\""))
                form[hidden.Groups[1].Value] = HttpUtility.HtmlDecode(hidden.Groups[2].Value);
            // Given fields override hidden ones of the same name. The arguments must come in name
            // and value pairs; an odd count throws.
            for (int i = 0; i < fieldsAndValues.Length; i += 2)
                form[fieldsAndValues[i]] = fieldsAndValues[i + 1];
            StringBuilder body = new StringBuilder();
            foreach (string key in form.AllKeys)
                body.Append(body.Length == 0 ? "" : "&").Append(HttpUtility.UrlEncode(key)).Append('=').Append(HttpUtility.UrlEncode(form[key]));
            return Send(page, body.ToString());
        }

        // Posts the form of the page got last as multipart/form-data: its view state and one file.
        public string Upload(string page, string field, string fileName, string content)
        {
            // A random boundary cannot occur in the posted content.
            string boundary = "----WebBlazeTest" + Guid.NewGuid().ToString("N");
            StringBuilder body = new StringBuilder();
            foreach (Match hidden in Regex.Matches(Page, "<input type=\"hidden\" name=\"(__\\w+)\" id=\"\\w+\" value=\"([^\"]*)\""))
                body.Append("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + hidden.Groups[1].Value + "\"\r\n\r\n")
                    .Append(HttpUtility.HtmlDecode(hidden.Groups[2].Value)).Append("\r\n");
            body.Append("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + field + "\"; filename=\"" + fileName + "\"\r\n")
                .Append("Content-Type: text/plain\r\n\r\n").Append(content).Append("\r\n--" + boundary + "--\r\n");
            return Send(page, body.ToString(), "multipart/form-data; boundary=" + boundary);
        }

        private string Send(string page, string body)
        {
            return Send(page, body, "application/x-www-form-urlencoded");
        }

        // Mono now and then delivers the thread abort of an earlier Response.End to a later request on the same thread,
        // which then fails with "Unable to reset abort because no abort was requested" (HTTP 500): that request is sent again.
        private string Send(string page, string body, string contentType)
        {
            try
            {
                return SendOnce(page, body, contentType);
            }
            catch (WebException e) when (e.Response != null)
            {
                using (StreamReader reader = new StreamReader(e.Response.GetResponseStream()))
                    if (!reader.ReadToEnd().Contains("Unable to reset abort because no abort was requested"))
                        throw;
                // There is only one retry; a second failure of any kind throws.
                return SendOnce(page, body, contentType);
            }
        }

        private string SendOnce(string page, string body, string contentType)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(m_BaseUrl + page);
            request.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1)";
            request.CookieContainer = m_Cookies;
            // Redirects are not followed, so that Location can be checked. Page then holds the
            // body of the redirect.
            request.AllowAutoRedirect = false;
            if (body != null)
            {
                request.Method = "POST";
                request.ContentType = contentType;
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                using (Stream stream = request.GetRequestStream())
                    stream.Write(bytes, 0, bytes.Length);
            }
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                Location = response.Headers["Location"];
                Page = reader.ReadToEnd();
                return Page;
            }
        }

        // Opens a case from the case list, as the case-open dialog does; answers the page CaseOpen sends back.
        public string OpenCase(string title)
        {
            Get("CaseOpen.aspx");
            // The title is escaped and must be the whole text of the link.
            Match link = Regex.Match(Page, "href=\"(CaseOpen.aspx\\?CaseId=[^\"]*)\"[^>]*>" + Regex.Escape(title) + "<");
            Assert.True(link.Success, "the case list holds no " + title);
            return Get(HttpUtility.HtmlDecode(link.Groups[1].Value));
        }

        // Logs in through the login page; true when the page answers loginResult True.
        public bool LogIn(string user, string password)
        {
            Get("Login.aspx");
            Post("Login.aspx", "UserName", user, "UserPass", password, "LoginBtn", "Login");
            // This relies on value coming before name in the loginResult field.
            return Page.Contains("value=\"True\" name=\"loginResult\"");
        }
    }
}
