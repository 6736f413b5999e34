/*
 * Three pages share this file, and each reads the case from the session's "caseinfo" entry. The
 * TranscriptRepository page shows whether the case user still has to log in to the repository
 * named by the transcriptRepositoryId query value, and its Search button runs the business-logic
 * query for that repository and writes the result page itself. RemoveEdocHtml empties the case's
 * output HTML folder on postback. FileCopy saves an uploaded transcript under a GUID name and
 * hands both paths back to its parent window.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using Midania.BusinessLogic;
using Midania.Session;
using System.Threading;
using SLTMain;

namespace Midania.Web.UI
{
	/// <summary>
	/// Summary description for TranscriptRepository.
	/// </summary>
	public partial class TranscriptRepository : PageBase
	{
		protected System.Web.UI.WebControls.TextBox anyTxt;
		protected System.Web.UI.WebControls.TextBox transcriptPath;
		protected System.Web.UI.WebControls.TextBox caseName;
		protected System.Web.UI.WebControls.TextBox caseNumber;
		protected System.Web.UI.WebControls.TextBox witnessName;
		protected System.Web.UI.WebControls.TextBox witnessType;
		protected System.Web.UI.WebControls.TextBox relevantCases;
		protected System.Web.UI.WebControls.TextBox briefcaseName;
		protected System.Web.UI.WebControls.TextBox dateFrom;
		protected System.Web.UI.WebControls.TextBox dateTo;
		protected System.Web.UI.WebControls.Button Search;
		protected System.Web.UI.WebControls.TextBox showLogin;
		protected System.Web.UI.WebControls.Button ViewTrans;
		protected System.Web.UI.HtmlControls.HtmlForm transcriptReposit;
		protected System.Web.UI.WebControls.Button UploadTrans;
		protected System.Web.UI.HtmlControls.HtmlForm transcriptRepository;

		/// <summary>
		/// Runs on the first request only: it loads the stored user name and password for the case
		/// user on this repository, and both must be non-empty for showLogin to get "0"; a user
		/// name with an empty password still gives "1".
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			try 
			{
				VerifySessionState();
				if(!IsPostBack)
				{
					string trId				 = Request.QueryString.Get("transcriptRepositoryId");
					CaseInformation caseInfo = this.Session["caseinfo"] as CaseInformation;
					caseInfo.Permissions();
					TranscriptRepositoryCollection tCollection = caseInfo.TranscriptRepositoryCollection();
					SLTMain.TranscriptRepository   tranRepos   = tCollection.get_NamedItem(trId);
					tranRepos.LoadUserNamePassword(caseInfo.UserName, trId);
					string userName = tranRepos.UserName;
					string password = tranRepos.Password;
					if(userName.Length > 0 && password.Length > 0)
					{
						showLogin.Text = "0";
					}
					else
					{
						showLogin.Text = "1";
					}
				}
			}
			catch(ThreadAbortException error)
			{
				error.ToString();
			}
			catch(Exception error)
			{
				Midania.BusinessLogic.Error errorObj = new Midania.BusinessLogic.Error(error);
				errorObj.Send(Response, (SessionInfo)this.Session);
			}
		}

		// The search's result page: the repository's hits (TranscriptRepository.xslt).
		protected void EmitSearchResults(System.Xml.XmlDocument results)
		{
			// Writes the whole response by hand: head with script and stylesheet, the XSLT output
			// of the results, then the closing tags.
			Response.Write("<html><head>");
			Response.Write("<script language=\"javascript\" src=\"js/common.js\" type=\"text/javascript\"></script>");
			Response.Write("<link href=\"WebBlazeStyle.css\" rel=\"stylesheet\" type=\"text/css\">");
			Response.Write("</head><body>");
			System.Xml.Xsl.XslCompiledTransform transform = new System.Xml.Xsl.XslCompiledTransform();
			transform.Load(Server.MapPath("TranscriptRepository.xslt"));
			transform.Transform(results, null, Response.Output);
			Response.Write("</body></html>");
			// Ends the response so the page's own markup is not rendered after the results; the
			// ThreadAbortException this raises is caught by Search_Click's first handler.
			Response.End();
		}

		protected void Search_Click(object sender, System.EventArgs e)
		{
			try
			{
				string traId = Request.QueryString.Get("transcriptRepositoryId");
				// The session's checked case tree becomes a one-item array holding just this
				// repository id.
				string[] arrayChecked = { traId };
				this.Session["CheckedCaseTree"] = arrayChecked;
				System.Xml.XmlDocument results = Midania.BusinessLogic.BusinessLogicBase.CreateDocument();
				// Query appends a TranscriptRepository element under DocumentElement when none
				// exists, so the document needs this root before the call.
				results.AppendChild(results.CreateElement("SearchResults"));
				// Query's true/false result is not checked, so a search with no hits still emits a
				// page, built from an empty TranscriptRepository element.
				new Midania.BusinessLogic.TranscriptRepository(traId).Query(this.Session["caseinfo"] as CaseInformation, new QueryParameters(anyTxt.Text), results);
				EmitSearchResults(results);
			}
			catch(ThreadAbortException error)
			{
				error.ToString();
			}
			catch(Exception error)
			{
				Midania.BusinessLogic.Error errorObj = new Midania.BusinessLogic.Error(error);
				errorObj.Send(Response, (SessionInfo)this.Session);
			}
		}

		private void ViewTrans_Click(object sender, System.EventArgs e)
		{
			try 
			{
				string trId						   = Request.QueryString.Get("transcriptRepositoryId");
				CaseInformation caseInfo		   = this.Session["caseinfo"] as CaseInformation;
				TranscriptRepositoryCollection tCollection = caseInfo.TranscriptRepositoryCollection();
				SLTMain.TranscriptRepository tRepos = tCollection.get_NamedItem(trId);
			}
			catch(ThreadAbortException error)
			{
				error.ToString();
			}
			catch(Exception error)
			{
				Midania.BusinessLogic.Error errorObj = new Midania.BusinessLogic.Error(error);
				errorObj.Send(Response, (SessionInfo)this.Session);
			}
		}

		private void UploadTrans_Click(object sender, System.EventArgs e)
		{
			try
			{
				string trId						   = Request.QueryString.Get("transcriptRepositoryId");
				CaseInformation caseInfo		   = this.Session["caseinfo"] as CaseInformation;
				TranscriptRepositoryCollection tCollection = caseInfo.TranscriptRepositoryCollection();
				SLTMain.TranscriptRepository tRepos = tCollection.get_NamedItem(trId);
			}
			catch(ThreadAbortException error)
			{
				error.ToString();
			}
			catch (Exception error)
			{
				Midania.BusinessLogic.Error errorObj = new Midania.BusinessLogic.Error(error);
				errorObj.Send(Response, (SessionInfo)this.Session);
			}
		}

		#region Web Form Designer generated code
		/// <summary>
		/// InitializeComponent attaches the ViewTrans and UploadTrans Click handlers before the
		/// base class initialises the page.
		/// </summary>
		protected override void OnInit(EventArgs e)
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
			this.ViewTrans.Click += new System.EventHandler(this.ViewTrans_Click);
			this.UploadTrans.Click += new System.EventHandler(this.UploadTrans_Click);
		}
		#endregion
	}

	public partial class RemoveEdocHtml : PageBase
	{
		protected System.Web.UI.HtmlControls.HtmlForm RemoveEdocHtmlForm;

		/// <summary>
		/// On postback, deletes each file found directly in the case's output HTML folder;
		/// subfolders are left alone, and a missing folder means nothing is done.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				if( IsPostBack )
				{
					VerifySessionState();
					CaseInformation caseInfo = this.Session["caseinfo"] as CaseInformation;

					// get our absolute path so we can delete the files
					string filePath = GetOutputHtmlAbsolutePath( caseInfo );

					if( System.IO.Directory.Exists(filePath) )
					{
						// get all the files in the directory
						string[] files = System.IO.Directory.GetFiles(filePath);
						foreach( string file in files )
						{
							// delete this file - remember, no failure on error on this page type
							System.IO.FileInfo info = new System.IO.FileInfo(file);
							info.Delete();
						}
					}
				}
			}
			catch
			{
			}
		}
	}

	/// <summary>
	/// On Upload of a transcript this page is called to retrieve file attributes and try to save the file
	/// </summary>
	public partial class FileCopy : PageBase
	{
		protected System.Web.UI.HtmlControls.HtmlForm frmFileCopy;
		protected System.Web.UI.WebControls.FileUpload fileUploadTranFile;
		/// <summary>
		/// The saved file is named by a new GUID, so uploads with the same client file name do not
		/// overwrite each other; the client's name is only passed back for display.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(IsPostBack)
			{
				VerifySessionState();
				Guid     uniqueGUID        = Guid.NewGuid();
				string   saveFileName      = System.IO.Path.Combine(this.Server.MapPath("~/UploadedFiles"), uniqueGUID + ".txt");
				// Both paths are escaped for a single-quoted JavaScript string first and then for
				// an HTML attribute, since the browser decodes the onload attribute before running
				// its script.
				string   filePath          = HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(fileUploadTranFile.PostedFile.FileName));
				string   serverPath        = HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(saveFileName));

				fileUploadTranFile.SaveAs(saveFileName);

				// script to pass the path and unique filename to the parent window
				Response.Write("<html><head>");
				Response.Write("<script language=\"javascript\" src=\"js/caseTree.js\" type=\"text/javascript\"></script>");
				Response.Write("</head><body onload=\"window.parent.LoadTranscript('" + filePath + "','" + serverPath + "');\"></body></html>");
				Response.Write("<html><head>");
				Response.End();
			}
		}
	}
}
