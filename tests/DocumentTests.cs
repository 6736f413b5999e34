/*
 * Tests the site's document pages: the OCR view and search, the e-doc view and file streaming, the
 * image viewer and printing, and repository login and search. Each test drives the running site
 * through a Browser as its own user, after opening "Sample Case" so the pages find the case in the
 * session. Some checks call the business logic directly, and CaseOf points it at the same data
 * root the site serves. The site stops at the imaging unlock check, so ImageSession builds the
 * user's session in this process and GetImage runs the site's own GetImage handler on it.
 * ImageRequest captures the bytes that handler writes.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Security.Principal;
using System.Web;
using System.Web.Hosting;
using System.Web.SessionState;
using Midania.BusinessLogic;
using SLTMain;
using Xunit;

namespace WebBlaze.Tests
{
    // Jobs 24-27: OCR, e-docs, images, document repositories; and the rules they rest on.
    [Collection("site")]
    public class DocumentTests
    {
        /// <summary>
        /// Shared by every test in the "site" collection; it gives the data root, the base URL and
        /// the licensing service call.
        /// </summary>
        private readonly SiteFixture m_Site;

        public DocumentTests(SiteFixture site)
        {
            m_Site = site;
        }

        private static string Field(string page, string name)
        {
            // The outer match finds the whole input tag that carries the name, so its value
            // attribute can sit before or after the name. For `<input type="hidden" name="DocID"
            // value="SC-000001">` the result is SC-000001. When nothing matches, the group's Value
            // is empty, so the result is "" rather than an exception.
            Match field = Regex.Match(Regex.Match(page, "<input [^>]*name=\"" + name + "\"[^>]*>").Value, "value=\"([^\"]*)\"");
            // Decoding turns entities such as &lt; and &amp; back into text, so the expected
            // strings are written as plain text.
            return HttpUtility.HtmlDecode(field.Groups[1].Value);
        }

        private Browser OpenSampleCase(string user, string password)
        {
            Browser browser = new Browser(m_Site);
            // The login is asserted first, because opening the case depends on the session it
            // creates.
            Assert.True(browser.LogIn(user, password));
            browser.OpenCase("Sample Case");
            return browser;
        }

        // The sample case opened by the user in this process, for the business logic (the case server stand-in reads
        // the data root from the configuration, as in the site).
        private CaseInformation CaseOf(string user)
        {
            NameValueCollection settings = ConfigurationManager.AppSettings;
            // The AppSettings collection is read-only at run time, and writing to it would throw.
            // Clearing the non-public IsReadOnly flag of NameObjectCollectionBase lets the next
            // line set DataRoot for this process.
            typeof(NameObjectCollectionBase).GetProperty("IsReadOnly", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(settings, false, null);
            settings["DataRoot"] = m_Site.DataRoot;
            BELDEVIK.DefaultStringCollectionClass groups = new BELDEVIK.DefaultStringCollectionClass();
            groups.Add("Litigation");
            CaseInformation caseInfo = new CaseInformation { Path = m_Site.DataRoot + "\\Cases\\Sample Case.scf", UserName = user, Groups = groups };
            // Initialize runs only after Path, UserName and Groups are set, so it reads the case
            // file for that user and group.
            caseInfo.Initialize();
            return caseInfo;
        }

        [Fact]
        public void The_ocr_view_shows_the_ocr_text_of_a_record_by_pages()
        {
            Browser browser = OpenSampleCase("dococr", "ocr-pass");
            // hilitePhrase asks the view to mark each hit; the yellow span around "valve" checks
            // that, and the pageNumber div checks the split into pages.
            string page = browser.Get("Ocr.aspx?OcrID=SC-000001&hilitePhrase=valve");
            Assert.Contains("Acme Corp shall supply industrial valves to Baxter Ltd.", page);
            Assert.Contains("<div class=\"pageNumber\">Page 2</div>", page);
            Assert.Contains("style=\"background-color:yellow\">valve</span> shipment", page);
            Assert.Equal("OCR - SC-000001 (Summary 1 of 1)", Field(page, "ocrViewTitle"));

            browser.Get("OcrSearch.aspx");
            browser.Post("OcrSearch.aspx", "OcrSearchID", "SC-000001", "Position", "1", "dsType", "ocrBaseSR", "SearchPhrase", "valve", "EndAbsLineNum", "0", "EndCharPos", "0");
            Assert.Equal("1", Field(browser.Page, "Success"));
            Assert.Equal("5", Field(browser.Page, "StartAbsLineNum"));
            browser.Post("OcrSearch.aspx", "OcrSearchID", "SC-000001", "Position", "1", "dsType", "ocrBaseSR", "SearchPhrase", "valve", "EndAbsLineNum", "5", "EndCharPos", "10");
            Assert.Equal("0", Field(browser.Page, "Success"));
        }

        [Fact]
        public void The_edoc_view_shows_the_text_and_the_near_native_html_of_the_native_file_which_it_streams()
        {
            Browser browser = OpenSampleCase("docedoc", "edoc-pass");
            string page = browser.Get("Edoc.aspx?dsType=CoreGrid&whatFormat=text&Position=14");
            Assert.Contains("Baxter Ltd rejects the settlement proposal", page);
            Assert.Equal("SC-000013", Field(page, "parentIdCollection"));
            Assert.Equal("SC-000014\u00feSC-000015", Field(page, "siblingIdsCollection"));

            // The native format writes an HTML copy of the file and returns its path relative to
            // the page, with backslashes.
            string html = Field(browser.Get("Edoc.aspx?dsType=CoreGrid&whatFormat=native&Position=13"), "outputHTMLFilePath");
            // Backslashes become slashes and the leading "../" parts are dropped, which turns the
            // path into a URL under the site that the browser can fetch.
            Assert.Contains("<pre>From: Robert Davis", browser.Get(html.Replace('\\', '/').Replace("../", string.Empty)));

            string native = m_Site.DataRoot + "/CaseData/Sample Case/EDocs/SC-000014.txt";
            // GetDocument must answer with the native file's whole content, unchanged.
            Assert.Equal(File.ReadAllText(native), browser.Get("GetDocument.aspx?src=windoc&filePath=" + HttpUtility.UrlEncode(native)));
            // The path that DocumentViewer hands out for the same record must stream the same
            // file.
            string viewed = Field(browser.Get("DocumentViewer.aspx?dsType=CoreGrid&whatFormat=native&Position=14&UniqueKey=SC-000014"), "filePath");
            Assert.Equal(File.ReadAllText(native), browser.Get("GetDocument.aspx?src=windoc&filePath=" + HttpUtility.UrlEncode(viewed)));

            browser.Get("RemoveEdocHtml.aspx");
            browser.Post("RemoveEdocHtml.aspx");
            // The HTML written at the native view lands in the user's folder under site/NNHTM;
            // posting RemoveEdocHtml must leave that folder with no files.
            Assert.Empty(Directory.GetFiles(Path.Combine(m_Site.DataRoot, "..", "site", "NNHTM", "docedoc")));
        }

        // The running site stops at the imaging control's unlock check; the rest of the test is behind it: GetImage runs
        // here, in the user's session as the image pages would have it after a successful unlock (Imaging handed a control
        // through its LeadOcx setter), from the started site's web app with its native libraries.
        [Fact]
        public void The_image_viewer_stops_at_the_licence_check_behind_which_a_record_gives_its_page_images_and_markups_with_the_saved_label()
        {
            Browser browser = OpenSampleCase("docimage", "image-pass");
            // Through the site, both the viewer and the image request end at the unlock failure.
            // That is why the rest of the test runs in this process.
            Assert.Equal("Unlock Support Failed.", Field(browser.Get("ImageView.aspx?dsType=CoreGrid&DatabaseID=core&documentId=SC-000001&docked=0"), "ErrorMsg"));
            Assert.Contains("<Message>Unlock Support Failed.</Message>", browser.Get("GetImage.aspx?page=1"));
            browser.Get("ImageSettings.aspx");
            // Saves a label for all pages with the <DocID> field at location 3. The label test
            // below shows this becomes "Confidential SC-000001" at STAMP_TOP_RIGHT.
            browser.Post("ImageSettings.aspx", "labelOrStamp", "rbnLabel", "labelText", "Confidential #<DocID>", "labelLocation", "3",
                "labelAll", "on", "ok", "OK");

            // One control serves both sessions. Imaging draws into it, and the test reads its
            // annotations and reloads the written pages into it.
            TalsaZa.LEADClass control = new TalsaZa.LEADClass();
            HttpSessionStateContainer session = ImageSession("docimage", "SC-000001", control);
            // The page bytes go to a temporary file because the control loads images from a path.
            string page = Path.GetTempFileName();
            File.WriteAllBytes(page, GetImage(session, "page=1"));
            // The label stays on the page (the control's one object): a text tagged as the automatic label, 12 points at
            // the page's 20 dots per inch.
            control.AnnSetSelected(control.AnnContainer, true, false);
            // Selecting everything in the annotation container and taking Single asserts that the
            // page holds exactly one annotation.
            int label = ((int[])control.AnnGetSelectList()).Single();
            Assert.Equal(15, control.AnnGetType(label));
            Assert.Equal(5003, control.AnnGetTag(label));
            // 12 points at 20 dots per inch is 12 / 72 * 20 = 3.333, compared to three decimal
            // places.
            Assert.Equal(12f / 72 * 20, control.AnnGetFontSize(label), 3);
            // Loading the written file replaces the control's image; it must load without error as
            // a single page 170 pixels wide.
            Assert.Equal(0, control.Load(page, 0, 0, 1));
            Assert.Equal(1, control.InfoTotalPages);
            Assert.Equal(170, control.BitmapWidth);
            File.Delete(page);
            // SC-000001 has no saved markups, so the markups request answers with an empty body.
            Assert.Empty(GetImage(session, "page=1&markups=1"));

            // A page with markups: they come back as saved, without the label (the control burns it into the page).
            session = ImageSession("docimage", "SC-000004", control);
            File.WriteAllBytes(page, GetImage(session, "page=0"));
            Assert.Equal("ANN1|Rectangle|10,10,40,20|jsmith\n", Encoding.UTF8.GetString(GetImage(session, "page=0&markups=1")));
            control.AnnSetSelected(control.AnnContainer, true, false);
            // Nothing is selected because this page carries no label annotation.
            Assert.Equal(0, control.AnnGetSelectCount());
            Assert.Equal(0, control.Load(page, 0, 0, 1));
            Assert.Equal(85, control.BitmapWidth);
            File.Delete(page);
        }

        [Fact]
        public void Printing_images_moves_on_to_the_next_record_and_says_so_when_that_record_has_no_image()
        {
            Browser browser = OpenSampleCase("docimage", "image-pass");
            // The core grid is opened in the session before PrintImage is requested.
            browser.Get("Grid.aspx?dsType=CoreGrid&isCoreClicked=1");
            Assert.Equal("SC-000001", Field(browser.Get("PrintImage.aspx?dsType=CoreGrid"), "DocID"));
            // Posting the print page moves on to SC-000002 and shows the failure message, because
            // that record has no image.
            browser.Post("PrintImage.aspx?dsType=CoreGrid");
            Assert.Equal("SC-000002", Field(browser.Page, "DocID"));
            Assert.Contains("Failed to get next Marked Record for Image Printing.", browser.Page);
        }

        // A session of the user (named by the user) with the case open and the record's images in the viewer's Imaging;
        // the licensing service knows it as the user's session from this machine.
        private HttpSessionStateContainer ImageSession(string user, string documentId, TalsaZa.LEADClass control)
        {
            // CaseOf also writes DataRoot into the settings, so the case and the CoreDatabase
            // below read the site's files.
            CaseInformation caseInfo = CaseOf(user);
            // Points the licensing client in this process at the running site's session manager.
            // That is the same service where the session is registered below.
            ConfigurationManager.AppSettings["WebBlaze.SAService.SessionManager"] = m_Site.BaseUrl + "saservice/SessionManager.asmx";
            // Imaging is built without its page objects, and the control is handed over through
            // the LeadOcx setter, as a successful unlock would do.
            Imaging imaging = new Imaging(null, null, null) { LeadOcx = control };
            imaging.ImageInfo = new CoreDatabase(caseInfo).GetImageInformationByID(documentId);
            // The document ID is also stored in ImageData, next to the ImageInfo loaded for it.
            imaging.ImageData.m_DocumentID = documentId;
            SessionStateItemCollection items = new SessionStateItemCollection();
            items["caseinfo"] = caseInfo;
            items["Imaging"] = imaging;
            // The session ID is the user name, with a 20-minute timeout, cookies, in-process mode
            // and not read-only. GetImage later uses the same ID as the identity name.
            HttpSessionStateContainer session = new HttpSessionStateContainer(user, items, new HttpStaticObjectsCollection(), 20, true,
                HttpCookieMode.UseCookies, SessionStateMode.InProc, false);
            // Registers the session with the licensing service under its ID, user and a local
            // client machine.
            m_Site.CallLicensingService("AddNewSession", "session_id=" + session.SessionID + "&user_name=" + user + "&client_machine=127.0.0.1");
            return session;
        }

        // GetImage.aspx?query, answered in this process by the started site's page code in the given session.
        private byte[] GetImage(HttpSessionStateContainer session, string query)
        {
            // The started site sits in a "site" folder next to the data root.
            string site = Path.GetFullPath(Path.Combine(m_Site.DataRoot, "..", "site"));
            // Sets the application's virtual path to "/" in the AppDomain data, so the runtime
            // sees a root application when HttpContext is built outside a hosted site.
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            ImageRequest request = new ImageRequest(site, query);
            HttpContext context = new HttpContext(request);
            // The user's identity is named by the session ID, matching the session registered with
            // the licensing service.
            context.User = new GenericPrincipal(new GenericIdentity(session.SessionID), new string[0]);
            SessionStateUtility.AddHttpSessionStateToContext(context, session);
            // The handler reads HttpContext.Current. It is cleared after the request so no later
            // code on this thread sees a stale context.
            HttpContext.Current = context;
            // The handler type is taken from the site's own WebBlaze.dll in its bin folder, so the
            // page code and its native libraries are the site's.
            Type getImage = Assembly.LoadFrom(Path.Combine(site, "bin", "WebBlaze.dll")).GetType("Midania.Web.UI.GetImage");
            ((IHttpHandler)Activator.CreateInstance(getImage)).ProcessRequest(context);
            // Flushing pushes the buffered response through SendResponseFromMemory into Body;
            // without it the returned bytes could be empty.
            context.Response.Flush();
            HttpContext.Current = null;
            return request.Body.ToArray();
        }

        /// <summary>
        /// A worker request for GetImage.aspx at the application root. Its text output is
        /// discarded, and the binary response is collected in Body instead.
        /// </summary>
        private class ImageRequest : SimpleWorkerRequest
        {
            public readonly MemoryStream Body = new MemoryStream();
            private readonly string m_Site;

            public ImageRequest(string site, string query) : base("/", site, "GetImage.aspx", query, TextWriter.Null)
            {
                m_Site = site;
            }

            public override string MapPath(string virtualPath)
            {
                // Maps virtual paths into the site folder, for example "/bin/x.dll" to
                // site\bin\x.dll.
                return Path.Combine(m_Site, virtualPath.TrimStart('/'));
            }

            public override string GetKnownRequestHeader(int index)
            {
                // Answers only the user-agent header with a fixed browser string; every other
                // header comes from the base class.
                return index == HeaderUserAgent ? "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1)" : base.GetKnownRequestHeader(index);
            }

            public override void SendResponseFromMemory(byte[] data, int length)
            {
                // Each chunk of the response is appended in order, so Body holds the whole
                // response once it is flushed.
                Body.Write(data, 0, length);
            }
        }

        [Fact]
        public void A_repository_search_after_its_login_fills_the_grid_with_the_matching_records()
        {
            Browser browser = OpenSampleCase("docrepo", "repo-pass");
            // The repository ID is the id of the case tree's list item whose link reads "Exhibit
            // Archive", HTML-decoded.
            string id = HttpUtility.HtmlDecode(Regex.Match(browser.Get("CaseTree.aspx"), "<li id=\"([^\"]*)\">\\s*<a [^>]*>Exhibit Archive<").Groups[1].Value);
            string login = "LoginDialog.aspx?udltype=DataUDL&documentRepositoryId=" + HttpUtility.UrlEncode(id);
            browser.Get(login);
            // The data connection login saves its password; ok.x and ok.y stand for a click on the
            // image button.
            browser.Post(login, "UserName", "archivist", "Password", "archive-pass", "SavePassword", "on", "ok.x", "1", "ok.y", "1");
            Assert.Contains("OnSuccessLoginDialog()", browser.Page);
            // The full-text connection needs its own login, this time without saving the password.
            string fullTextLogin = "LoginDialog.aspx?udltype=FullTextUDL&documentRepositoryId=" + HttpUtility.UrlEncode(id);
            browser.Get(fullTextLogin);
            browser.Post(fullTextLogin, "UserName", "archivist", "Password", "archive-pass", "ok.x", "1", "ok.y", "1");
            Assert.Contains("OnSuccessLoginDialog()", browser.Page);

            string search = "DocumentRepository.aspx?pos=1&docRepositId=" + HttpUtility.UrlEncode(id);
            Assert.Equal("Exhibit Archive", Field(browser.Get(search), "DocumentRepositoryTitle"));
            browser.Post(search, "anyTxt", "valve", "Search", "Search");
            // The search answer points at the grid with anyText=valve and the DocCollGrid source.
            Assert.Contains("anyText=valve&dsType=DocCollGrid", browser.Page);

            // The grid URL is taken from the page's script, decoded and fetched; only the matching
            // records PX-002 and PX-003 may appear.
            string grid = browser.Get(HttpUtility.HtmlDecode(Regex.Match(browser.Page, "Grid\\.aspx\\?[^'\"]*").Value));
            Assert.Contains(">PX-002<", grid);
            Assert.Contains(">PX-003<", grid);
            Assert.DoesNotContain(">DX-001<", grid);

            // A row's image (the repository has no imaging UDL) goes on to the licence check.
            browser.Get("ImageView.aspx?DatabaseID=" + HttpUtility.UrlEncode(id) + "&documentId=PX-002&dsType=DocCollGrid&docked=0");
            // With CancelProcessing 0 the viewer goes on, and the image request reaches the
            // licence check.
            Assert.Equal("0", Field(browser.Page, "CancelProcessing"));
            Assert.Contains("<Message>Unlock Support Failed.</Message>", browser.Get("GetImage.aspx?page=0"));
        }

        [Fact]
        public void Markups_are_saved_for_the_image_shown_and_read_back()
        {
            // Runs directly against the business logic, with no site request.
            Imaging imaging = new Imaging(null, null, null);
            imaging.ImageInfo = new CoreDatabase(CaseOf("docmarkup")).GetImageInformationByID("SC-000004");
            imaging.ImageData.m_DocumentID = "SC-000004";
            Assert.Equal("ANN1|Rectangle|10,10,40,20|jsmith\n", imaging.ImageInfo.GetMarkupData(0));

            // Markups are saved for the shown image SC-000004 and for SC-000001 on page 1. Only
            // the shown one must be stored.
            imaging.SaveMarkups("ANN1|Highlight|5,5,20,8|docmarkup", "SC-000004", 1);
            imaging.SaveMarkups("ANN1|Redact|1,1,2,2|docmarkup", "SC-000001", 1);
            // A fresh CaseInformation and CoreDatabase read the markups back from storage rather
            // than from the Imaging object.
            Assert.Equal("ANN1|Highlight|5,5,20,8|docmarkup", new CoreDatabase(CaseOf("docmarkup")).GetImageInformationByID("SC-000004").GetMarkupData(1));
            Assert.False(new CoreDatabase(CaseOf("docmarkup")).GetImageInformationByID("SC-000001").GetMarkupExists(1));
        }

        [Fact]
        public void The_image_label_carries_the_text_with_the_records_fields_and_the_location_the_user_saved()
        {
            Browser browser = OpenSampleCase("doclabel", "label-pass");
            browser.Get("ImageSettings.aspx");
            browser.Post("ImageSettings.aspx", "labelOrStamp", "rbnLabel", "labelText", "Confidential #<DocID>", "labelLocation", "3",
                "labelAll", "on", "ok", "OK");

            ImageLabelInformation label = new CoreDatabase(CaseOf("doclabel")).GetImageInformationByID("SC-000001").GetImageLabelInformation();
            // The saved text "Confidential #<DocID>" comes back as "Confidential SC-000001": the #
            // and the field are replaced by the record's DocID.
            Assert.Equal("Confidential SC-000001", label.LabelText);
            Assert.Equal(ImagingStampLocation.STAMP_TOP_RIGHT, label.eLabelLocation);
            Assert.True(label.bLabelImage);
        }

        [Fact]
        public void A_repository_login_is_refused_and_after_the_third_wrong_password_the_dialog_gives_up()
        {
            Browser browser = OpenSampleCase("docretry", "retry-pass");
            // Here the repository ID is the path of the archive's .udl file in the case data.
            string login = "LoginDialog.aspx?udltype=DataUDL&documentRepositoryId=" + HttpUtility.UrlEncode(
                m_Site.DataRoot + "\\CaseData\\Sample Case\\DocumentRepositories\\Exhibit Archive.udl");
            browser.Get(login);
            for (int attempt = 1; attempt <= 3; attempt++)
            {
                browser.Post(login, "UserName", "archivist", "Password", "wrong", "ok.x", "1", "ok.y", "1");
                Assert.DoesNotContain("OnSuccessLoginDialog()", browser.Page);
                // Only the third wrong password makes the dialog cancel itself; the first two
                // leave it open for another try.
                Assert.Equal(attempt == 3, browser.Page.Contains("OnCancelLoginDialog()"));
            }
        }

        [Fact]
        public void A_family_records_previous_and_next_edoc_skip_the_records_without_one()
        {
            CoreDatabase records = new CoreDatabase(CaseOf("docfamily"));
            // An empty filter sorted by DocID ascending loads every record in ID order, so
            // positions are stable.
            Assert.True(records.Query(new QueryParameters(string.Empty, "DocID", QueryParameters.DataSourceSortOrder.sortAscending)));
            Assert.True(records.Move(13));
            Assert.Equal("<Item>SC-000014</Item><Item>SC-000015</Item>", records.GetDocAttachValue());
            // The searches return the neighbouring positions that have an e-doc, 11 and 14, and
            // leave the current position at 13.
            Assert.Equal(11, records.FindPreviousRecordWithEDoc());
            Assert.Equal(14, records.FindNextRecordWithEDoc());
            Assert.Equal(13, records.Position());
        }
    }
}
