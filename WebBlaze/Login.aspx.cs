using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.IO;
using Midania.BusinessLogic;
using LicenseManager = Midania.BusinessLogic.LicenseManager;
using Midania.Session;

namespace Midania.Web.UI
{
	public class Login : Midania.Web.UI.PageBase
	{
		protected System.Web.UI.WebControls.Button LoginBtn;
		protected System.Web.UI.WebControls.TextBox UserName;
		protected System.Web.UI.WebControls.TextBox UserPass;
		protected System.Web.UI.WebControls.TextBox loginResult;
		protected System.Web.UI.WebControls.TextBox sessionIdVal;
		protected System.Web.UI.WebControls.Label CopyRight;
        protected System.Web.UI.WebControls.Label CopyRight2;
		protected System.Web.UI.WebControls.Label ResultsLabel;

		/// <summary>
		/// Feature information created in Page_Load and read by EmitTopHTML when it needs a
		/// fallback image.
		/// </summary>
		private SLTMain.IFeatures m_Features;

		/// <summary>
		/// Selects which script EmitOnLoad runs: opening the selected case or asking for the case
		/// password.
		/// </summary>
		private enum EmitCaseOpenOptions
		{
			OpenCase,
			OpenPassword,
		}

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Tells browsers and proxies not to store the login page.
			Response.Cache.SetNoStore();

			try 
			{
                if (!IsPostBack)
                {
                    HttpCookie cookie = new HttpCookie("SupportCookie", "true");
                    Response.Cookies.Add(cookie);
                }

                // Resolved relative to the application through Server.MapPath and read on every
                // request, postbacks included.
                Midania.BusinessLogic.IniFile INIFile = new Midania.BusinessLogic.IniFile(Server.MapPath("DateFormat.ini"));
                string INI_Culture = INIFile.GetPrivateProfileString("Culture", "Culture");

                // Must run before RedirectToHttpsIfNecessary and the click handler, which all read
                // CultureFormatProvider.Instance().Culture.
                CultureFormatProvider.Initialize(INI_Culture);
                RedirectToHttpsIfNecessary();

				AddAttributesToWebControls();

				VersionInfo VersionInfo = new VersionInfo();
				// Encoded because Label controls render their Text as-is.
				string copyright = HttpUtility.HtmlEncode (VersionInfo.GetCopyright ());

				CopyRight.Text  = copyright;
				CopyRight2.Text = copyright;

                if (m_Features == null)
                {
                    m_Features = new SLTMain.FeaturesClass();
                }
            }
			catch (System.Threading.ThreadAbortException) 
			{}
			catch (System.Exception exc) 
			{
				Error error = new Error (exc);
				error.Send (Response, (SessionInfo) Session);
			}
		}

		private void AddAttributesToWebControls () 
		{
			// The client-side check runs first, and when it returns false the browser does not
			// post the form.
			LoginBtn.Attributes.Add ("onclick", "return loginValidationCheck();");
		}

		protected void LoginBtn_Click (object sender, System.EventArgs e)
		{
			VELRONOR.IStringCollection groups = null;
		
			try 
			{      
                System.Globalization.CultureInfo culture = CultureFormatProvider.Instance().Culture;

				ResultsLabel.Text = string.Empty;

				sessionIdVal.Text = Session.SessionID;

                string userName = UserName.Text;
                // Lowercased with the current thread culture before both the lockout check and
                // authentication.
                userName = userName.ToLower();
				
                string userPassword = UserPass.Text;

                LicenseManager licenseManager = GetLicenseManager();
                // A locked-out user is rejected before the password is checked.
                // DisplayUserLockedOut throws, and the general catch below sends its message.
                if (licenseManager.IsUserLockedOut(userName))
                {
                    DisplayUserLockedOut ();
                    return;
                }

                string  IP_Address = Request.ServerVariables["REMOTE_ADDR"];
                string  DNS_Host = Request.ServerVariables["REMOTE_HOST"];
                string  ServerIP = Request.ServerVariables["LOCAL_ADDR"];
                string  ServerName = Request.ServerVariables["SERVER_NAME"];

                {
                    SLTMain.Authenticator authenticator = new SLTMain.Authenticator();
                    // userName is passed by ref and may be changed by the authenticator. groups
                    // receives the user's groups and is later stored in the session.
                    SLTMain.AuthenicatorResultType authenticatorResult = authenticator.Authenticate(ref userName, userPassword, ref groups);
                    string errorMessage = string.Empty;

                    switch (authenticatorResult)
                    {
                        case SLTMain.AuthenicatorResultType.AuthenticatorSuccessWithAD:
                            {
                                string userType = authenticator.GetUserType(ref userName, userPassword);
                                // UserType and MidaniaGroups are stored before SetupWebService
                                // runs, so they are set even when that setup throws.
                                Session["UserType"] = userType;
                                Session["MidaniaGroups"] = groups;

                                SetupWebService(userName);
                                
                                
                                // Issues a non-persistent cookie. GetRedirectUrl returns the
                                // ReturnUrl from the query string, or the default page.
                                System.Web.Security.FormsAuthentication.SetAuthCookie(userName, false);
                                string sRedirectUrl = System.Web.Security.FormsAuthentication.GetRedirectUrl(userName, false);

                                string netstatus_campare = "NetStatus.aspx".ToLower(culture);
                                string loginstatus_compare = "LoginStatus.aspx".ToLower(culture);

                                // Both URLs are lowercased, so the match ignores letter case.
                                // IndexOf must be greater than 0, so a URL that begins with the
                                // page name does not match.
                                if (sRedirectUrl.ToLower(culture).IndexOf(netstatus_campare) > 0)
                                {
                                    Response.Redirect("NetStatus.aspx");                            
                                }
                                else if (sRedirectUrl.ToLower(culture).IndexOf(loginstatus_compare) > 0)
                                {
                                    Response.Redirect("LoginStatus.aspx");
                                }
                                else
                                {
                                    // Empty when the user has no last case or it is no longer
                                    // available. Any exception while reopening falls back to the
                                    // workspace.
                                    string caseId = GetPreviousCaseId(userName, groups);
                                    if (caseId.Length > 0)
                                    {
                                        try
                                        {
                                            OpenPreviousCase(caseId, userName, groups);
                                        }
                                        catch
                                        {
                                            openWorkSpace();
                                        }
                                    }
                                    else
                                        openWorkSpace();
                                }
                            }
                            break;

                        case SLTMain.AuthenicatorResultType.AuthenticatorSuccessNoGroup:
                            errorMessage = "Login Failed.  You are not a member of any AD Midania Groups.  Please see your AD Midania Administrator.";

                            // Group and license failures are both recorded as failed logins and
                            // then thrown as WebBlazeException, which the general catch sends as
                            // an error.
                            licenseManager.Login(userName, VELRONOR.LoginResultEnum.Failure, Request);
                            throw new WebBlazeException(errorMessage, true);

                        case SLTMain.AuthenicatorResultType.AuthenticatorLicenseFailure:
                            errorMessage = "Login Failed.  There were no AD Midania licenses available.  Please see your AD Midania Administrator.";

                            licenseManager.Login(userName, VELRONOR.LoginResultEnum.Failure, Request);
                            throw new WebBlazeException(errorMessage, true);

                    default:                           
                            // Any other result is recorded as a failure, the server is registered
                            // again, and then LockOut and IsUserLockedOut are checked in turn.
                            // Only when neither is true does the form show the retry message and
                            // set loginResult to "False".
                            licenseManager.Login(userName, VELRONOR.LoginResultEnum.Failure, Request);

                            RegisterWebServer(licenseManager);
                            if (licenseManager.LockOut(userName, Request))
                            {
                                DisplayUserLockedOut();
                                return;
                            }
                                    
                            else if (licenseManager.IsUserLockedOut(userName))
                            {
                                DisplayUserLockedOut();
                                return;
                            }
                            else
                            {
                                errorMessage = "Login Failed.  Please re-enter username and password.";
                                ResultsLabel.Text = errorMessage;
                                loginResult.Text = false.ToString();
                                return;
                            }
                    }
                }
            }
			catch (System.Net.WebException exc) 
			{
				// WebException and SoapException from the licensing web service are reported with
				// a message that names the service.
				Error error = new Error (exc, "Please contact your AD Midania Administrator:  The AD Midania Licensing Web Service is not available.");
				error.Send (Response, (SessionInfo) Session);
			}
			catch (System.Web.Services.Protocols.SoapException exc) 
			{
				Error error = new Error (exc, "Please contact your AD Midania Administrator:  The AD Midania Licensing Web Service is not available.");
				error.Send (Response, (SessionInfo) Session);
			}
			catch (System.Threading.ThreadAbortException) 
			{}
			catch (System.Exception exc) 
			{
				Error error = new Error (exc);
				error.Send (Response, (SessionInfo) Session);
			}
		}


		/// <summary>
		/// Reads the lockout minutes, login-failure minutes and maximum failure count from the
		/// license manager's parameters and applies them. An empty parameter falls back to 5, 5 and
		/// 3. Parse errors are not caught here and reach the caller.
		/// </summary>
		private void SetWebServiceTimeouts ()
		{
			try
			{
                System.Globalization.CultureInfo culture = CultureFormatProvider.Instance().Culture;

                LicenseManager licenseManager = GetLicenseManager();
                SLTMain.Settings lockSettings = new SLTMain.SettingsClass();
				
				string timeStr = licenseManager.GetParameter_LoginLockoutMinutes ();
				if (timeStr.Length == 0) 
				{
					timeStr = "5";
				}
				// Parsed with the configured culture, so its decimal separator decides whether
				// "1.5" or "1,5" is accepted.
				double time = double.Parse (timeStr, culture);
				licenseManager.SetLockoutTimeout (time);

				string timeStr2 = licenseManager.GetParameter_LoginFailureMinutes ();
				if (timeStr2.Length == 0) 
				{
					timeStr2 = "5";
				}
				double time2 = double.Parse (timeStr2, culture);
				licenseManager.SetLoginFailureTimeout (time2);

				string attemptsStr = licenseManager.GetParameter_MaximumLoginFailures ();
				if (attemptsStr.Length == 0) 
				{
					attemptsStr = "3";
				}
				int attempts = int.Parse (attemptsStr, culture);
				licenseManager.SetMaximumLoginFailures (attempts);
			}
			catch (System.Net.WebException exc) 
			{
				Error error = new Error (exc, "Please contact your AD Midania Administrator:  The AD Midania Licensing Web Service is not available.");
				error.Send (Response, (SessionInfo) Session);
			}
			catch (System.Web.Services.Protocols.SoapException exc) 
			{
				Error error = new Error (exc, "Please contact your AD Midania Administrator:  The AD Midania Licensing Web Service is not available.");
				error.Send (Response, (SessionInfo) Session);
			}
		}

	    /// <summary>
	    /// Builds the plaintext "ticks\serverName\localAddress" from the current UTC ticks and
	    /// encrypts it with a key made of the RegistrationPassphrase setting followed by the same
	    /// ticks. The ticks are also sent unencrypted next to the ciphertext. Example: ticks "123"
	    /// and server "web1" give a plaintext of "123\web1\" followed by the local address.
	    /// </summary>
	    private void RegisterWebServer (LicenseManager licenseManager)
		{
				//Generate Random Value
				System.Globalization.CultureInfo culture = CultureFormatProvider.Instance().Culture;

				string rand = DateTime.UtcNow.Ticks.ToString(culture);
				string serverNameIP = (Request.ServerVariables["SERVER_NAME"]) + "\\" + 
					(Request.ServerVariables["LOCAL_ADDR"]);
			    string plaintext = rand + "\\" + serverNameIP;
			
				string key = System.Configuration.ConfigurationManager.AppSettings["RegistrationPassphrase"] + rand;
				Crypto crypt = new Crypto ();
				string encryptText = crypt.EncryptString (plaintext, key);

				licenseManager.RegisterWebBlazeServer (encryptText,rand);
		}

	    /// <summary>
	    /// The order matters: registration comes before IsValidWebBlazeServer, and the login is
	    /// recorded only if logins are allowed. A false Login result is reported as the user being
	    /// logged in elsewhere.
	    /// </summary>
	    private void SetupWebService (string userName)
		{
			try 
			{
                LicenseManager licenseManager = GetLicenseManager();

				//Validate Web Server Installation
				RegisterWebServer (licenseManager);
				if (licenseManager.IsValidWebBlazeServer () == false)
				{
					throw new WebBlazeException ("You have attempted to log onto an invalid AD Midania server installation.  Contact the Administrator if you have any questions.", true);
				}

				if (licenseManager.GetAllowLogins () == false) 
				{
					throw new WebBlazeException ("Your AD Midania Administrator has temporarily disabled access to AD Midania.  Contact the Administrator if you have any questions.", true);
				}
				if (licenseManager.Login (userName, VELRONOR.LoginResultEnum.Success, Request) == false) 
				{
					throw new WebBlazeException ("You are already logged in on another machine.  Either log in using a different user name or log out from your other session.", true);
				}

				// Session.Timeout is given in minutes.
				licenseManager.SetSessionSweeperTimeout (Session.Timeout);

				TimeOutCheck(licenseManager);

				SetWebServiceTimeouts ();
			}
			catch (System.Net.WebException exc) 
			{
				Error error = new Error (exc, "Please contact your AD Midania Administrator:  The AD Midania Licensing Web Service is not available.");
				error.Send (Response, (SessionInfo) Session);
			}
			catch (System.Web.Services.Protocols.SoapException exc) 
			{
				Error error = new Error (exc, "Please contact your AD Midania Administrator:  The AD Midania Licensing Web Service is not available.");
				error.Send (Response, (SessionInfo) Session);
			}
		}

		/// <summary>
		/// Reads the user's "LastCase" setting and returns it only if CaseOpen reports that case as
		/// available for this user and groups. Otherwise it returns an empty string.
		/// </summary>
		private string GetPreviousCaseId (string userName, VELRONOR.IStringCollection groups)
		{
            SLTMain.Settings settings = new SLTMain.SettingsClass();
			settings.UserName = userName;
			string caseId = settings.get_Key ("LastCase");

			if (caseId.Length > 0) 
			{
                Midania.BusinessLogic.CaseOpen caseOpen = new Midania.BusinessLogic.CaseOpen(userName, groups);
                if (caseOpen.IsCaseAvailable(caseId) == false)
                {
                    caseId = string.Empty;
                }
			}
			return caseId;
		}

		/// <summary>
		/// Writes a complete minimal HTML document that loads common.js and toolbar.js and runs
		/// onloadString when the body loads.
		/// </summary>
		private void EmitOnLoad (string onloadString)
		{
		    Response.Write ("<html><head>");
			Response.Write ("<script language=\"javascript\" src=\"js/common.js\" type=\"text/javascript\"></script>");
			Response.Write ("<script language=\"javascript\" src=\"js/toolbar.js\" type=\"text/javascript\"></script>");
			Response.Write ("</head><body onload=\"" + onloadString + "\"></body></html>");
		}

		/// <summary>
		/// Both options pass "fromLogin" and the current session id to the script function.
		/// </summary>
		private void EmitOnLoad (EmitCaseOpenOptions option)
		{
			switch (option)
			{
				case EmitCaseOpenOptions.OpenCase:
					EmitOnLoad ("openSelectedCase('fromLogin','" + Session.SessionID + "');");
					break;

				case EmitCaseOpenOptions.OpenPassword:
					EmitOnLoad ("casePasswordDialog('fromLogin','" + Session.SessionID + "');");
					break;
			}
           
		}

		/// <summary>
		/// When OpenCase returns true the open-case script is emitted, and when it returns false
		/// the password dialog script is emitted. Both paths report the login as successful. Any
		/// exception falls back to openWorkSpace.
		/// </summary>
		private void OpenPreviousCase (string previousCaseId, string userName, VELRONOR.IStringCollection groups)
		{
			if (previousCaseId != null && previousCaseId.Length > 0) 
			{
                Midania.BusinessLogic.CaseOpen caseOpen = new Midania.BusinessLogic.CaseOpen(userName, groups);
				try 
				{
					if (caseOpen.OpenCase ((SessionInfo) Session, previousCaseId))
						EmitOnLoad (EmitCaseOpenOptions.OpenCase);
					else
						EmitOnLoad (EmitCaseOpenOptions.OpenPassword);
					
					loginResult.Text = true.ToString();
					ResultsLabel.Text = returnMessage ();
				} 
				catch 
				{          
					openWorkSpace ();
				}
			}
		}

		private void DisplayUserLockedOut ()
		{
			// Always throws; the message reaches the user through the caller's general catch.
			throw new WebBlazeException ("Login Failed: You have been locked out of AD Midania.  Please try again later, or contact your System Administrator.", true);
		}

		private void RedirectToHttpsIfNecessary()
		{
            Microsoft.Win32.RegistryKey installerkey  = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\Midania Legal Technologies, Inc.\WebBlaze\Installer");
			if (installerkey != null)
			{
				string isEncrypt = installerkey.GetValue ("protocol") as string;
				if (isEncrypt != null)
				{
                    System.Globalization.CultureInfo culture = CultureFormatProvider.Instance().Culture;
                    isEncrypt = isEncrypt.ToLower(culture);
                    
					if (isEncrypt.CompareTo ("https:") == 0 && Request.ServerVariables["HTTPS"].ToLower (culture).Equals ("off")) 
					{                      
                        string sSSLPort = System.Configuration.ConfigurationSettings.AppSettings["SSLPort"];                        
						string sUrl = "https://";
						sUrl +=	Request.ServerVariables["SERVER_NAME"];

                        if ((sSSLPort != null) && (sSSLPort.Length > 0))
                        {
                            sUrl = sUrl + ":" + sSSLPort;
                        }

                        sUrl += Request.ServerVariables["URL"];

						string qry = Request.ServerVariables["QUERY_STRING"];
						if (qry != null && qry.Length > 0)
						{
							sUrl = sUrl + "?" + qry;
						}


						// Response.Redirect ends the request with ThreadAbortException, which
						// Page_Load swallows.
						Response.Redirect (sUrl);
					}
				}
			}
		}

		/// <summary>
		/// Emits the same openSelectedCase script as EmitCaseOpenOptions.OpenCase and marks the
		/// login as successful.
		/// </summary>
		private void openWorkSpace ()
		{
			loginResult.Text = true.ToString ();
			ResultsLabel.Text = returnMessage ();          
		    EmitOnLoad ("openSelectedCase('fromLogin','" + Session.SessionID + "');");
		}

		private string returnMessage ()
		{
			string text = Request.Url.ToString();
			int idx = text.LastIndexOf("?");
			if (idx > 0)
				text = text.Substring(0, idx - 10);
			else
				text = text.Substring(0, text.Length - 10);

			string strHtmlMessage = "<table cellSpacing=\"1\" cellPadding=\"0\" align=\"center\" border=\"0\"><tr><td class=\"tdTitle\" style=\"PADDING-RIGHT:5px;PADDING-LEFT:5px;PADDING-BOTTOM:5px;PADDING-TOP:5px;TEXT-ALIGN:center\">";
			strHtmlMessage += "Please do not close this window.<br>If this window is closed when you log out, you may not be logged out correctly.<br>";
			strHtmlMessage += "<br>If you don\'t see the AD Midania Workspace, <a href=\"javascript:openWebBlazeFromLink();\" style=\"color:#ffffcc;\">click here</a>.</td></tr>";
			// The trimmed URL is HTML-encoded before it goes into the pop-up blocker message.
			strHtmlMessage += "<tr><td class=\"error\" style=\"PADDING-RIGHT:5px;PADDING-LEFT:5px;PADDING-BOTTOM:5px;PADDING-TOP:5px;TEXT-ALIGN:center\">In some configurations, pop-up blockers may prevent the AD Midania workspace from opening.<br>If using a pop-up blocker, please modify your settings to allow pop-ups from the URL \"<font color=\"#ff0000\">" + HttpUtility.HtmlEncode(text) + "</font>\"</td></tr></table>";
			
            return strHtmlMessage;
		}    
		
		/// <summary>
		/// Reads WBASP/loginTop.html line by line and ends each line with "\n". If reading fails
		/// before anything was read, it returns a single image tag instead; content read before a
		/// failure is kept.
		/// </summary>
		public string EmitTopHTML()
		{
			string imgHtml = string.Empty;
			string topPath = Server.MapPath("WBASP/loginTop.html");
			try 
			{
				StreamReader sr = File.OpenText(topPath);
				sr.BaseStream.Seek(0, SeekOrigin.Begin);
				while (sr.Peek()>-1)
					imgHtml+= sr.ReadLine() + "\n";
				sr.Close();
			}    
			catch{
				if (imgHtml.Length==0)
				{
					bool bAutomation = false;
					try
					{
						bAutomation = (m_Features != null && m_Features.IsFeatureInstalled (SLTMain.FeatureEnum.FeatureEnumAutomation));
					}
					catch {}
					if (bAutomation)
						imgHtml = "<IMG src=\"images/CT_Sum_WebBlaze.gif\">";
					else
						imgHtml = "<IMG src=\"images/CT_Sum_WebBlaze.gif\">";
				}
			}
			return imgHtml;
		}

		/// <summary>
		/// Reads WBASP/loginBottom.html the same way as EmitTopHTML, but returns an empty string
		/// when nothing could be read.
		/// </summary>
		public string EmitBottomHTML()
		{
			string htmlText = string.Empty;
			string bottomPath = Server.MapPath("WBASP/loginBottom.html");
			try 
			{
				StreamReader sr = File.OpenText(bottomPath);
				sr.BaseStream.Seek(0, SeekOrigin.Begin);
				while (sr.Peek()>-1)
					htmlText += sr.ReadLine() + "\n";
				sr.Close();
			}             
			catch{}
			return htmlText;
		}     

		protected override void OnInit (EventArgs e)
		{
			InitializeComponent();
			base.OnInit (e);
		}
		
		private void InitializeComponent ()
		{}
	}
}
