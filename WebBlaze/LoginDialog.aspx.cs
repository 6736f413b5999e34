/*
 * Runs a login dialog that checks a user name and password against a document repository's data,
 * imaging or full-text connection, picked by the udltype query value. Page_Load prefills the user
 * name from stored credentials on the first request only, and on every request bumps an attempt
 * counter kept in a text box across postbacks. ASP.NET runs Page_Load before ok_Click, which reads
 * that count, validates through one of two cBlazeSrvr classes, and stores or clears credentials on
 * success. ok_Click and cancel_Click answer with a tiny page whose onload calls a login.js
 * function; other failures are thrown and passed to Error.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ADOSrvr;
using ADOSrvrEnt;
using SLTMain;
using Midania.BusinessLogic;
using Midania.Session;

namespace Midania.Web.UI
{
	/// <summary>
	/// Summary description for LoginDialog.
	/// </summary>
	public class LoginDialog : PageBase
	{
		protected System.Web.UI.WebControls.TextBox UserName;
		protected System.Web.UI.WebControls.ImageButton cancel;
		/// <summary>
		/// Holds the attempt count between requests as culture-formatted text; empty means no
		/// request has been counted yet.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox LoginAttempCount;
		protected System.Web.UI.WebControls.CheckBox SavePassword;
		/// <summary>
		/// Empty only on the first request; Page_Load sets it to "0" and ok_Click to "1", so a
		/// non-empty value marks a postback and skips the prefill.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox OKButtonClicked;
		protected System.Web.UI.WebControls.ImageButton ok;
		protected System.Web.UI.WebControls.TextBox HiddenPassword;
		protected System.Web.UI.WebControls.TextBox Password;
		protected System.Web.UI.WebControls.Label UDLLabel;

		/// <summary>
		/// Set by Page_Load on each request and read by ok_Click in the same request, so it is only
		/// meaningful after Page_Load has run.
		/// </summary>
		private int LoginAttemps;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
                VerifySessionState();

				// Skipped on postbacks, so a user name the user typed is not overwritten by the
				// stored one.
				if(OKButtonClicked.Text.Length==0)
				{
					string documentRepositoryId=Request.QueryString.Get("documentRepositoryId");
					string udltype=Request.QueryString.Get("udltype");

					// Stays UDLRead, with the label unchanged, when udltype matches none of the
					// three prefixes.
					DocumentRepositoryUdlType eUDLType=DocumentRepositoryUdlType.UDLRead;

					if(udltype.Equals(Constants.PREFIX_DATA_UDL))
					{
						UDLLabel.Text="Data User Name & Password";
						eUDLType=DocumentRepositoryUdlType.UDLRead;
					}
					else if(udltype.Equals(Constants.PREFIX_IMAGING_UDL))
					{
						UDLLabel.Text="Imaging User Name & Password";
						eUDLType=DocumentRepositoryUdlType.eImaging;
					}
					else if(udltype.Equals(Constants.PREFIX_FULL_TEXT_UDL))
					{
						UDLLabel.Text="Full Text User Name & Password";
						eUDLType=DocumentRepositoryUdlType.DocumentRepositoryUdlTypeFullTextUDL;
					}

					CaseInformation caseInfo=Session[MidaniaSessionKey.CaseInformation] as CaseInformation;
					caseInfo.Permissions();

					DocumentRepositoryCollection dRepoCollection = caseInfo.DocumentRepositoryCollection();

					SLTMain.DocumentRepository dRepo = dRepoCollection.get_NamedItem(documentRepositoryId);

					// Stored credentials are loaded per connection type and keyed by the case
					// user, so the same repository can hold different names for data, imaging and
					// full text.
					dRepo.LoadUserNamePassword(eUDLType, caseInfo.UserName);

					UserName.Text=dRepo.GetUserName(eUDLType);
					// The password is never sent back to the browser on the first load.
					HiddenPassword.Text=string.Empty;
				}

				if(LoginAttempCount.Text.Length==0)
				{
					LoginAttempCount.Text="0";
				}

				// The count also rises on Cancel postbacks. Example: the first load gives 1 and
				// the first OK postback gives 2.
				LoginAttemps = Convert.ToInt32(LoginAttempCount.Text,CultureFormatProvider.Instance().Culture);
				LoginAttemps++;
				LoginAttempCount.Text = LoginAttemps.ToString(CultureFormatProvider.Instance().Culture);

				OKButtonClicked.Text="0";
				// Runs the client-side wait function before the image button submits; returning
				// true lets the postback go ahead.
				ok.Attributes.Add("onclick", "LoginChangeToWait();return true;");
			}
			catch(System.Threading.ThreadAbortException)
			{}
			catch(Exception excp)
			{
				Error err = new Error(excp);
				err.Send(Response,(SessionInfo)this.Session);
			}
		}

		private void ok_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			try
			{
				OKButtonClicked.Text="1";

				bool bValidUDL=false;
				// Despite its name, this is still true at the end only when the login validated; a
				// recognised bad-login code sets it false and any other failure throws.
				bool bFoundErrors=true;
				ADOSrvrEnt.cBlazeSrvr oEntRepository = null;
				ADOSrvr.cBlazeSrvr oRepository = null;
				string errAppName = "";

				string documentRepositoryId=Request.QueryString.Get("documentRepositoryId");
				string imagingUDL=Request.QueryString.Get("imagingUDL");
				string transcriptRepositoryId=Request.QueryString.Get("transcriptRepositoryId");
				string userName=UserName.Text;
				string password=Password.Text;

				CaseInformation caseInfo=Session[MidaniaSessionKey.CaseInformation] as CaseInformation;
				caseInfo.Permissions();
				string aduser=caseInfo.UserName;

				if(aduser.Length>0)
				{
                    if (documentRepositoryId != null && documentRepositoryId.Length > 0)
                    {
                        // Exactly one of oEntRepository and oRepository is created, and every
                        // later null check on oRepository relies on that to pick the other.
                        if (CoreZen.Instance().IsFeatureInstalled(FeatureEnum.ULM))
                        {
                            oEntRepository = new ADOSrvrEnt.cBlazeSrvrClass();
                            errAppName = "ADOSrvrEnt ";
                        }
                        else
                        {
                            oRepository = new ADOSrvr.cBlazeSrvrClass();
                            errAppName = "ADOSrvr ";
                        }

                        DocumentRepositoryUdlType eUDLType = DocumentRepositoryUdlType.UDLRead;

                        string udltype = Request.QueryString.Get("udltype");

                        if (udltype.Equals(Constants.PREFIX_DATA_UDL))
                        {
                            eUDLType = DocumentRepositoryUdlType.UDLRead;
                            // An empty password box falls back to the saved password; when none is
                            // stored, the null-coalescing keeps the empty string.
                            if (password.Length == 0)
                                password = SavedPassword(caseInfo, documentRepositoryId, eUDLType) ?? password;
                            // The data connection is validated by passing documentRepositoryId
                            // itself, while imaging uses the imagingUDL query value and full text
                            // uses a UDL read from the repository.
                            if (oRepository != null)
                                bValidUDL = oRepository.ValidateLogin(documentRepositoryId, userName, password);
                            else
                                bValidUDL = oEntRepository.ValidateLogin(documentRepositoryId, userName, password);
                        }
                        else if (udltype.Equals(Constants.PREFIX_IMAGING_UDL))
                        {
                            eUDLType = DocumentRepositoryUdlType.eImaging;
                            if (password.Length == 0)
                                password = SavedPassword(caseInfo, documentRepositoryId, eUDLType) ?? password;
                            if (oRepository != null)
                                bValidUDL = oRepository.ValidateLogin(imagingUDL, userName, password);
                            else
                                bValidUDL = oEntRepository.ValidateLogin(imagingUDL, userName, password);
                        }
                        else if (udltype.Equals(Constants.PREFIX_FULL_TEXT_UDL))
                        {
                            eUDLType = DocumentRepositoryUdlType.DocumentRepositoryUdlTypeFullTextUDL;
                            if (password.Length == 0)
                                password = SavedPassword(caseInfo, documentRepositoryId, eUDLType) ?? password;
                            // The full-text connection string comes from the repository object,
                            // not from the query string.
                            string fullTextUDL = caseInfo.DocumentRepositoryCollection().get_NamedItem(documentRepositoryId).GetUDL(eUDLType);
                            if (oRepository != null)
                                bValidUDL = oRepository.ValidateLogin(fullTextUDL, userName, password);
                            else
                                bValidUDL = oEntRepository.ValidateLogin(fullTextUDL, userName, password);
                        }

                        if (bValidUDL)      //user logged in successfully
                        {
                            DocumentRepositoryCollection dRepoCollection = caseInfo.DocumentRepositoryCollection();
                            SLTMain.DocumentRepository dRepo = dRepoCollection.get_NamedItem(documentRepositoryId);

                            // Saving stores the credentials under the case user; otherwise any
                            // stored copy is cleared, but the accepted name and password are still
                            // handed to the repository through PutUserName and PutPassword.
                            if (SavePassword.Checked)
                                dRepo.SaveUserNamePassword(eUDLType, aduser, userName, password);
                            else
                            {
                                dRepo.ClearUserNamePassword(eUDLType, aduser);
                                dRepo.PutUserName(eUDLType, userName);
                                dRepo.PutPassword(eUDLType, password);
                            }
                        }
                        else //show error message is an invalid login occured
                        {
                            int errNumber;
                            string errMessage;

                            // ErrorNum and ErrorMsg are read from whichever server object did the
                            // validation.
                            if (oRepository != null)
                            {
                                errNumber = oRepository.ErrorNum;
                                errMessage = oRepository.ErrorMsg;
                            }
                            else
                            {
                                errNumber = oEntRepository.ErrorNum;
                                errMessage = oEntRepository.ErrorMsg;
                            }

                            //examine the error code for an invalid login attempt, if not an login error it is a
                            //connection error and shown the user, if it is an invalid loign keep LoginDialog UP
                            if ((errNumber != -2147217843) && (errNumber != -2147467259) && (errNumber != 401))
                            {
                                string sErr = errMessage;
                                int errNum = errNumber;

                                // The message gains the server label from errAppName and the
                                // numeric code, formatted with the app culture.
                                string formattedErrorNumber = errNum.ToString(CultureFormatProvider.Instance().Culture); sErr = sErr + "\n" + errAppName + " Error Code: " + formattedErrorNumber;

                                throw new Exception("Login Dialog Error - Document Repository Login Failure: " + sErr);
                            }
                            else
                            {
                                bFoundErrors = false;
                            }
                        }
                    }
                    else
                    {
                        throw new Exception("Login Dialog Error - no Document or Transcript Repository ID.");
                    }
                }
                else
                {
                    throw new Exception("Login Dialog Error - Invalid AD Midania User Name.");
                }

                // Success writes a page whose onload calls OnSuccessLoginDialog rather than
                // re-rendering the form.
                if (bFoundErrors)
                {
                    Response.Write("<html><head>");
                    Response.Write("<script language=\"javascript\" src=\"js/common.js\" type=\"text/javascript\"></script>");
                    Response.Write("<script language=\"javascript\" src=\"js/login.js\" type=\"text/javascript\"></script>");
                    Response.Write("</head><body onload=\"OnSuccessLoginDialog();\"></body></html>");
                }
                else if(LoginAttemps>3)
				{
					Response.Write("<html><head>");
					Response.Write("<script language=\"javascript\" src=\"js/common.js\" type=\"text/javascript\"></script>");
					Response.Write("<script language=\"javascript\" src=\"js/login.js\" type=\"text/javascript\"></script>");
					Response.Write("</head><body onload=\"OnCancelLoginDialog();\"></body></html>");
				}
				else
				{
					// Below the limit, the form re-renders with both boxes empty so the user can
					// try again.
					UserName.Text = System.String.Empty;
					Password.Text = System.String.Empty;
				}
			}
			catch(System.Threading.ThreadAbortException)
			{}
			catch(Exception excp)
			{
				Error err = new Error(excp);
				err.Send(Response,(SessionInfo)this.Session);
			}

		}

		/// <summary>
		/// Reloads the stored credentials for this connection type and case user, then returns the
		/// stored password, which may be null.
		/// </summary>
		private static string SavedPassword(CaseInformation caseInfo, string documentRepositoryId, DocumentRepositoryUdlType eUDLType)
		{
			SLTMain.DocumentRepository dRepo = caseInfo.DocumentRepositoryCollection().get_NamedItem(documentRepositoryId);
			dRepo.LoadUserNamePassword(eUDLType, caseInfo.UserName);
			return dRepo.GetPassword(eUDLType);
		}

		/// <summary>
		/// Page_Load still runs first on this postback, so the attempt counter rises even when the
		/// user cancels.
		/// </summary>
		private void cancel_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			try
			{
				Response.Write("<html><head>");
				Response.Write("<script language=\"javascript\" src=\"js/common.js\" type=\"text/javascript\"></script>");
				Response.Write("<script language=\"javascript\" src=\"js/login.js\" type=\"text/javascript\"></script>");
				Response.Write("</head><body onload=\"OnCancelLoginDialog();\"></body></html>");
			}
			catch(System.Threading.ThreadAbortException)
			{}
			catch(Exception excp)
			{
				Error err = new Error(excp);
				err.Send(Response,(SessionInfo)this.Session);
			}

		}

		#region Web Form Designer generated code
		/// <summary>
		/// InitializeComponent wires the OK and Cancel click handlers before base.OnInit; without
		/// it the buttons would post back with no handler running.
		/// </summary>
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
			this.ok.Click += new System.Web.UI.ImageClickEventHandler(this.ok_Click);
			this.cancel.Click += new System.Web.UI.ImageClickEventHandler(this.cancel_Click);
		}
		#endregion
	}
}
