/*
 * Builds the HTML version table for the about page. It gets a list of VersionData for the session,
 * checks whether the user may see file details, and concatenates a table. The first row holds the
 * case serial number and each further row describes one module. The table is wrapped in a div and
 * assigned to a Literal. File name and date columns appear only with control-panel case access or
 * the application-log view right, and the header and every row add or omit those two cells
 * together so column counts match.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI.WebControls;
using System.Threading;
using System.Collections;

using Midania.BusinessLogic;
using SLTMain;

namespace Midania.Web.UI
{
	public class VersionAbout : PageBase
	{
		protected System.Web.UI.WebControls.TextBox versionInfo;
		protected System.Web.UI.WebControls.Literal versionText;

		/// <summary>
		/// Refilled on each load and enumerated as VersionData items.
		/// </summary>
		private ArrayList m_VersionArrayList;
		private Midania.Session.SessionInfo m_Session;

		#region Page Load
		protected void Page_Load(object sender, EventArgs e)
		{
			try
			{
				m_Session = (Midania.Session.SessionInfo)Session;

				// This local variable hides the versionInfo text box field inside this method.
				VersionInfo versionInfo = new VersionInfo();
				m_VersionArrayList=versionInfo.GetVersionInfo(m_Session);

				CaseInformation cInfo = Session["caseinfo"] as CaseInformation;

				IPermissions perms = cInfo.Permissions();

				bool hasVAFileAccess = perms.HasRight(RemotePermissionEnum.spriControlPanelCaseAccess) || perms.HasRight(RemotePermissionEnum.spriViewApplicationLog);

				string normalRow = "<tr bgcolor=\"#dbe1ee\" nowrap>";
				string endRow = "</tr>";
				string normalTD = @"<td class=""tdOpen"" nowrap>";
				string endTD = "</td>";
				string fileTable = "<table id=\"versionInfoTbl\">" ;
						fileTable +="<tr class=\"versionInfoTR\"><th>Module Name</th><th>File Version</th>";  
						if(hasVAFileAccess)
						{
							fileTable +="<th>File Name</th><th>Date</th>"; 
						 
						}
						fileTable +="</tr>";

				fileTable += normalRow;

							 fileTable += normalTD+"Serial Number"+endTD;
				 
				string serialNumber=cInfo.SerialNumber;
				// Example: "A;B" becomes "A<br>B", putting each semicolon-separated part on its
				// own line within the cell.
				serialNumber=serialNumber.Replace(";","<br>");
				
				fileTable += normalTD + serialNumber + endTD;
				
				if( hasVAFileAccess )
				{
					// Two empty cells pad the serial-number row to the four-column header.
					fileTable += normalTD + string.Empty + endTD;
					fileTable += normalTD + string.Empty + endTD;
				}
				fileTable += endRow;

				foreach(VersionData data in m_VersionArrayList)
				{
					string thisRow = string.Empty;
					thisRow += normalRow;
					thisRow = thisRow + normalTD + data.ModuleName + endTD;
					thisRow = thisRow + normalTD + data.FileVersion + endTD;
					if( hasVAFileAccess )
					{
						thisRow = thisRow + normalTD + data.FileName + endTD;
						thisRow = thisRow + normalTD + data.LastWriteDate + endTD;
					}
					thisRow += endRow;

					fileTable+=thisRow ;
				}
				fileTable += "</table>";

				string versionDiv=string.Empty;
				versionDiv+="<div id=\"versionDiv\"class=\"versionDiv\">";

			
				versionDiv+=fileTable;
				versionDiv+="</div>";

				
				// The Literal emits the string as markup, so the concatenated tags render as a
				// table.
				versionText.Text=versionDiv;
			}
			catch (ThreadAbortException)
			{
			}
			// catch exception and display what happened
			catch(System.Exception err)
			{
				Error error = new Error(err);
				error.Send(Response, (Midania.Session.SessionInfo)Session);
			}
		}
		#endregion

		#region Page Init, InitializeComponent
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
