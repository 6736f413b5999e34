namespace Midania.Web.UI
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using Midania.BusinessLogic;
	using System.Runtime.InteropServices;
	using System.Globalization;

	/// <summary>
	/// Summary description for GetDocument.
	/// </summary>
	public class GetDocument : PageBase
	{
		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				VerifySessionState();
				CultureInfo culture = CultureFormatProvider.Instance().Culture;

				// Determine the requested viewer type from the querystring.
				string srcKeyString = Request.QueryString.Get("src");
				string filePathString = Request.QueryString.Get("filePath");
				string fileNameString = System.IO.Path.GetFileName(filePathString);
				string caseDataPath = BusinessLogicBase.GetCaseDataPath(Session["caseinfo"] as SLTMain.CaseInformation);
				BusinessLogicBase.ResolveCaseDirectoryPath(ref caseDataPath);
				
				// Only the files of the case's data folder (its e-docs) are sent.
				if (!File.Exists(filePathString) || !Path.GetFullPath(filePathString).StartsWith(
					Path.GetFullPath(caseDataPath) + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
				{
					string exceptionString = string.Format("Access denied trying to open the file: {0}", fileNameString);
					throw new WebBlazeException(exceptionString, true);
				}

				switch (srcKeyString.ToLower(culture))
				{
					case "video":		//GetVideoViewer
						string streamString = Request.QueryString.Get("stream");
						if (streamString != null && streamString.Length > 0)
						{
							StreamVideo(filePathString);
						}
						break;
					case "windoc":	// Get WinDoc Viewer
						StreamWindowsDocument(filePathString);
						break;
					default:
						break;
				}
			}
			catch(System.Threading.ThreadAbortException) {}
			catch(System.Runtime.InteropServices.COMException comEx)
			{
				Error error = new Error(comEx);
				error.Send(Response, (Midania.Session.SessionInfo)Session);
			}
			catch(Exception ex)
			{
				Error error = new Error(ex);
				error.Send(Response, (Midania.Session.SessionInfo)Session);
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
		}

		#endregion

	}
}
