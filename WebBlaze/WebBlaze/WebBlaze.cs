/*
 * Saves imaging settings posted back from a form. If neither save flag is "1", SettingsData goes
 * to the session's Imaging object, which is created and cached under "Imaging" when missing.
 * Otherwise a stamp or markup mode is written into ini files under a profile folder derived from
 * the case path. Success starts at "0" and becomes "1" only when the load ends without an
 * exception, including on a first non-postback request. A failure writes a minimal page whose
 * onload calls CloseImageWindow with the encoded message.
 */
using System;
using System.Web;
using System.Text;
using System.Drawing.Imaging;
using SLTMain ;

namespace WebBlaze
{
	public class SaveSettingsForm : System.Web.UI.Page
	{

		protected System.Web.UI.WebControls.TextBox SaveStampMode;
		protected System.Web.UI.WebControls.TextBox StampMode;
		protected System.Web.UI.WebControls.TextBox SaveMarkupMode;
		protected System.Web.UI.WebControls.TextBox MarkupMode;
		protected System.Web.UI.WebControls.TextBox SettingsData;
		protected System.Web.UI.WebControls.TextBox Success;

		/// <summary>
		/// When true, the stack trace is appended to the error detail; it starts false and nothing
		/// in this class changes it.
		/// </summary>
		private bool m_bDebugMode = false;
		
		protected void Page_Load(object sender, System.EventArgs e)
		{
			Midania.BusinessLogic.Imaging imaging = null;
			try
			{
				Success.Text = "0";
				if (IsPostBack == true)
				{
					if (SaveStampMode.Text != "1" && SaveMarkupMode.Text != "1")
					{
						imaging = Session["Imaging"] as Midania.BusinessLogic.Imaging;
						if (imaging == null)
						{
							imaging = new Midania.BusinessLogic.Imaging(this.Session, this.Server, this.Trace);
							Session["Imaging"] = imaging;
						}
						CaseInformation cInfo = Session["caseinfo"] as CaseInformation;
						string theData = SettingsData.Text;
						imaging.SaveSettings(cInfo, theData, Session.SessionID);
					}
					else
					{
						CaseInformation cInfo = Session["caseinfo"] as CaseInformation;
						StringBuilder userInfoPath = new StringBuilder();
						// Example: a case path of "D:\Data\Cases\Alpha" is cut before "\Cases\",
						// giving "D:\Data\CaseData\<Title>\Profiles\<UserName>". A path without
						// that segment makes IndexOf return -1, so Remove throws and the catch
						// writes the error page.
						userInfoPath.Append(cInfo.Path.Remove(cInfo.Path.IndexOf(@"\Cases\", StringComparison.OrdinalIgnoreCase)));
						userInfoPath.Append(@"\CaseData\");
						userInfoPath.Append(cInfo.Title);
						userInfoPath.Append(@"\Profiles\");
						userInfoPath.Append(cInfo.UserName);
						// Checked first, so when both flags are "1" only the stamp mode is saved.
						if (SaveStampMode.Text == "1")
						{
							string stampMode = StampMode.Text;

							// The stamp mode is always written to Remoting.ini. For Domain users
							// it is also copied to imaging.ini, but only when that file holds a
							// different value.
							string remotingIni = userInfoPath.ToString() + @"\Remoting.ini";
							Midania.BusinessLogic.IniFile remotingLocal = new Midania.BusinessLogic.IniFile(remotingIni);
							remotingLocal.WritePrivateProfileString("ImageLabels", "ViewBatesProd", stampMode);
							if (Session["UserType"].ToString() == "Domain")
							{
								string imagingIni = userInfoPath.ToString() + @"\imaging.ini";
								Midania.BusinessLogic.IniFile imaginingLocal = new Midania.BusinessLogic.IniFile(imagingIni);
								string value = imaginingLocal.GetPrivateProfileString("Settings", "ViewBatesProd");
								if (value != stampMode)
								{
									imaginingLocal.WritePrivateProfileString("Settings", "ViewBatesProd", stampMode);
								}
							}
						}
						else if (SaveMarkupMode.Text == "1")
						{
							// Only Domain users get the markup mode saved; for others nothing is
							// written, yet Success still becomes "1".
							if (Session["UserType"].ToString() == "Domain")
							{
								string markupMode = MarkupMode.Text;

								string imagingIni = userInfoPath.ToString() + @"\imaging.ini";
								Midania.BusinessLogic.IniFile imaginingLocal = new Midania.BusinessLogic.IniFile(imagingIni);
								imaginingLocal.WritePrivateProfileString("Settings", "MarkupMode", markupMode);
							}
						}
					}
				}
				Success.Text = "1";
			}
			catch (System.Threading.ThreadAbortException)
			{
			}
			catch (System.Exception exc)
			{
				string detail = exc.Message;
				if (m_bDebugMode == true)
				{
					detail += exc.StackTrace;
				}
				// The message is first escaped for the single-quoted JavaScript string, then for
				// the HTML attribute that contains it, matching how the two are nested.
				detail = HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(detail));
				Response.Write( "<html><head></head><body onload=\"CloseImageWindow('" + detail + "');\"></body></html>");
			}
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.ID = "SaveSettingsForm";
		}
		#endregion
	}
}
