/*
 * Builds the case's tagging tree and renders it through TagView.xslt, along with hidden text
 * fields that tell client script what the user may do. On first load it reads three permissions
 * and writes each one as "True" or "False". It then has CaseTree.AddTagging fill a CaseElements
 * root element before that root is attached to a new XML document. Postbacks change nothing here.
 * Errors are reported through the Error class, and thread aborts are ignored.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SLTMain;

namespace Midania.Web.UI
{
	public class TagView : Midania.Web.UI.PageBase
	{
		protected System.Web.UI.HtmlControls.HtmlForm TagViewForm;
		protected System.Web.UI.WebControls.Xml TagViewTreeXML;
		protected System.Web.UI.WebControls.TextBox RowId;
		protected System.Web.UI.WebControls.TextBox HasEditPerm;
		protected System.Web.UI.WebControls.TextBox HasSearchPerm;
		protected System.Web.UI.WebControls.TextBox CanBatchAddMultiEntry;
		protected System.Web.UI.WebControls.TextBox saveFocusRow;
		protected System.Web.UI.WebControls.TextBox CheckboxWriteLog;
		protected System.Web.UI.WebControls.TextBox LogFileThruTagUpdation;
		protected System.Web.UI.WebControls.TextBox FormTextArea;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			Midania.BusinessLogic.CaseTree caseTree = null;

			try
			{
				VerifySessionState();

				if ( !IsPostBack )
				{					
					FormTextArea.Text = "runat=server";
					
					CaseInformation caseInfo = Session["caseinfo"] as CaseInformation;
					Permissions permissions = caseInfo.Permissions();

					// The "1"/"0" result maps to "True"/"False", the same text that bool.ToString
					// produces for CanBatchAddMultiEntry, so all three permission fields share one
					// format.
					string tagRights = ((SLTMain.IPermissions)permissions).HasRight(SLTMain.RemotePermissionEnum.remPerm_AddTag) ? "1" : "0";
					if(tagRights == "1")
						HasEditPerm.Text = "True";
					else
						HasEditPerm.Text = "False";

					string searchRights = ((SLTMain.IPermissions)permissions).HasRight(SLTMain.RemotePermissionEnum.remPerm_ModifySuggestions) ? "1" : "0";
					if(searchRights == "1")
						HasSearchPerm.Text = "True";
					else
						HasSearchPerm.Text = "False";

 					CanBatchAddMultiEntry.Text = ((SLTMain.IPermissions)permissions).HasRight(RemotePermissionEnum.rpBatchMultiEntry).ToString();

					caseTree = new Midania.BusinessLogic.CaseTree(Application);				
					
					System.Xml.XmlDocument document = Midania.BusinessLogic.BusinessLogicBase.CreateDocument();
					System.Xml.XmlElement elementRoot = Midania.BusinessLogic.BusinessLogicBase.CreateElement(document, "CaseElements");					
					
					// AddTagging fills the root while it is still detached; the root becomes the
					// document element only on the next line.
					caseTree.AddTagging(caseInfo, document, elementRoot, (Midania.Session.SessionInfo)Session);
					document.AppendChild(elementRoot);

					TagViewTreeXML.Document = document;
					// The Xml control applies this stylesheet to the document when the page
					// renders.
					TagViewTreeXML.TransformSource = "TagView.xslt";	
					
				}
			}
			catch (System.Threading.ThreadAbortException) 
			{}
			catch(Exception exception)
			{
				Midania.BusinessLogic.Error error = new Midania.BusinessLogic.Error(exception);
				error.Send(Response, (Midania.Session.SessionInfo)Session); 
			}
		}
	}
}
