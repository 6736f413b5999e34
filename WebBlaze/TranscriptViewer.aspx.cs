/*
 * Shows one transcript of the open case as HTML. Page_Load copies the zoom target and highlight
 * phrase from the query string into text boxes and loads the transcript for the current user
 * through the business layer. It hands the transcript XML to an Xml control that renders it with
 * Transcript.xslt, and stores the note and link line lists and the raw XML in further text boxes
 * for client script. It then builds the case organizer context menu from the user's permissions.
 * GetToolbar adds a fuzzy transcript query and a transcript entry to the shared toolbar.
 */
namespace Midania.Web.UI
{
	#region Using Declarations
	using System;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Threading;
	using System.Xml;
	using SLTMain;
	#endregion

	#region Class Transcript

	/// <summary>
	///		Class to handle transcript display
	/// </summary>
	public class Transcript : Midania.Web.UI.PageBase
	{
		#region Class Members

		protected System.Web.UI.WebControls.TextBox selectedtext;
		protected System.Web.UI.WebControls.TextBox TranscriptSearchID;
		protected System.Web.UI.WebControls.TextBox CaseOrgLinkName;
		protected System.Web.UI.WebControls.TextBox zoomPage;
		protected System.Web.UI.WebControls.TextBox zoomLine;
		protected System.Web.UI.WebControls.TextBox zoomNote;
		protected System.Web.UI.WebControls.TextBox zoomHitCollection;
		protected System.Web.UI.WebControls.TextBox storeNoteIds;
		protected System.Web.UI.WebControls.TextBox notesAbsoluteLine;
		protected System.Web.UI.WebControls.TextBox LinksAbsoluteLine;
		protected System.Web.UI.WebControls.TextBox TranscriptSearchPhrase;
		protected System.Web.UI.WebControls.Panel caseOrgContextMenu;
		protected System.Web.UI.WebControls.TextBox canAddNote;
		protected System.Web.UI.WebControls.TextBox canViewNote;
		protected System.Web.UI.WebControls.Xml TranscriptXML;
		protected System.Web.UI.WebControls.TextBox printableDoc;

		/// <summary>
		/// Set from session at the start of Page_Load and used to turn the requested transcript id
		/// into a short file name.
		/// </summary>
		protected SLTMain.CaseInformation m_CaseInfo;


		#endregion

		#region Event Handlers

		/// <summary>
		/// This method handles the Page_Load event. 
		/// Following methods are called on Page_Load:
		/// FillCaseOrganizerMenu()
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				VerifySessionState();

				m_CaseInfo = this.Session["caseinfo"] as SLTMain.CaseInformation;
				// QueryString.Get returns null for an absent parameter, and that null is passed
				// straight into the text box.
				zoomPage.Text = Request.QueryString.Get("page");
				zoomLine.Text = Request.QueryString.Get("absoluteLine");
				zoomNote.Text = Request.QueryString.Get("Noteid");
				string documentId = Request.QueryString.Get("TranID");
				string searchPhrase = Request.QueryString.Get("hilitePhrase");

				TranscriptSearchPhrase.Text = searchPhrase;

				// TranID is converted with the case information before the transcript is opened;
				// the search box receives the DocumentId the business object reports, not the raw
				// query value.
				documentId = Midania.BusinessLogic.Note.GetShortFileName(documentId, m_CaseInfo);

				Midania.BusinessLogic.Transcript transcript
					= new Midania.BusinessLogic.Transcript(documentId, false, this.Session);

				TranscriptSearchID.Text = transcript.DocumentId;

				CaseOrgLinkName.Text = transcript.GetFileName();
				// The highlight phrase is set before GetTranscript builds the document.
				transcript.SetZoomSearchPhrase(searchPhrase, true);
				// Get the document and convert it to html.
				//
				TranscriptXML.Document = transcript.GetTranscript(User.Identity.Name);

				notesAbsoluteLine.Text = transcript.NoteCollectionAbsoluteLines;
				storeNoteIds.Text = transcript.NoteCollectionIds;
				LinksAbsoluteLine.Text = transcript.LinkCollectionAbsoluteLines;
				// printableDoc keeps the untransformed XML as a string, while the Xml control
				// applies Transcript.xslt to the same document at render time.
				printableDoc.Text = TranscriptXML.Document.OuterXml;
				TranscriptXML.TransformSource = "Transcript.xslt";

				// Fill the contextual menu for case organizer
				//
				FillCaseOrganizerMenu();
			}
			catch (System.Threading.ThreadAbortException)
			{
			}
			catch (System.Exception ex)
			{
				// Any other failure goes through the business-layer Error object;
				// ThreadAbortException, which a redirect or Response.End raises, is caught above
				// so it is not reported.
				Midania.BusinessLogic.Error error;
				error = new Midania.BusinessLogic.Error(ex);
				error.Send(Response, this.Session);
			}
		}

		/// <summary>
		/// Starts from the base toolbar for the target type, appends a transcript Query element
		/// marked Fuzzy="1" and setupSearch="1", then adds a transcript entry through
		/// AddToolbarElement.
		/// </summary>
		public override System.Xml.XmlDocument GetToolbar( string targetType )
		{
			XmlDocument xmlToolbar = base.GetToolbar(targetType);
			XmlElement queryElement = CreateToolbarElement(xmlToolbar, "Query", "transcript");
			Midania.BusinessLogic.BusinessLogicBase.AddAttribute(xmlToolbar, queryElement, "Fuzzy", "1");
			Midania.BusinessLogic.BusinessLogicBase.AddAttribute(xmlToolbar, queryElement, "setupSearch", "1");
			xmlToolbar.DocumentElement.AppendChild(queryElement);

			AddToolbarElement(xmlToolbar, "transcript", "transcript");

			return xmlToolbar;
		}


		/// <summary>
		///	Here we add items to the Case Organizer menu based on user permissions
		/// </summary>
		public void FillCaseOrganizerMenu()
		{
			// caseinfo is read from session again with a direct cast; when called from Page_Load,
			// a missing entry throws on Permissions() and is reported by that method's catch.
			CaseInformation caseInfo = (CaseInformation)this.Session["caseinfo"];
			Permissions permObj = caseInfo.Permissions();

			// bool.ToString gives the client "True" or "False" for the two note rights.
			canAddNote.Text = permObj.HasRight(RemotePermissionEnum.rpNoteManage).ToString();
			canViewNote.Text = permObj.HasRight(RemotePermissionEnum.enViewNotes).ToString();
			Table menuTable = new Table();
			TableRow theRow;
			TableCell theCell;

			// Build static menu item Copy Excerpt Into New Note
			if (permObj.HasRight(RemotePermissionEnum.rpNoteManage))
			{
				// The copy-excerpt item appears only with the note-management right, and its
				// bottom border separates it from the organizer items.
				theRow = new TableRow();
				theCell = new TableCell();
				theCell.CssClass = "menuItem";
				theCell.Attributes.Add("onmouseover", "switchMenu('CaseOrganizerMenu');");
				theCell.Attributes.Add("onmouseout", "switchMenu('CaseOrganizerMenu');");
				theCell.Attributes.Add("id", "addExcerptToNote");
				theCell.Attributes.Add("onmousedown", "copyToNewNote('Tran');");
				theCell.Attributes.Add("style", "border-bottom:1px solid #666666;white-space:nowrap;");
				theCell.Attributes.Add("nowrap", "true");
				theCell.Text = "Copy Excerpt into New Note";
				theRow.Controls.Add(theCell);
				menuTable.Controls.Add(theRow);
			}


			if (permObj.HasRight(RemotePermissionEnum.PermCaseViewOrganizer))
			{
				SLTMain.CaseOrganizerCollection caseOrgCollection = caseInfo.CaseOrganizerCollection();
				// The header row and the item rows are added only when the collection reports at
				// least one item.
				int count = caseOrgCollection.NumberOfItems(caseInfo);
				if (count != 0)
				{
					theRow = new TableRow();
					theCell = new TableCell();
					theCell.Attributes.Add("style", "white-space:nowrap;FONT-FAMILY: ms sans serif,helvetica,arial,sans-serif;FONT-SIZE: 8pt;font-weight:bold;color:#ffffff;background-color:#104E8B;PADDING-TOP:3px;PADDING-BOTTOM:3px;");
					theCell.Attributes.Add("nowrap", "true");
					theCell.Text = "Copy To Case Organizer :";
					theRow.Controls.Add(theCell);
					menuTable.Controls.Add(theRow);

					string orgName = String.Empty;
					string addbackslash = String.Empty;
					for (int i = 0; i < count; i++)
					{
						SLTMain.CaseOrganizerItem caseOrgItem = caseOrgCollection[i];
						orgName = caseOrgItem.Name;
						// The name is escaped for a single-quoted JavaScript string: backslashes
						// are doubled first so the backslash added before each quote is not
						// doubled again, turning A\B's into A\\B\'s inside the copyToCaseOrg call.
						orgName = orgName.Replace(@"\", @"\\");
						addbackslash = orgName.Replace("'", "\'");
						orgName = orgName.Replace("'", @"\'");
						theRow = new TableRow();
						theCell = new TableCell();
						theCell.CssClass = "menuItem";
						theCell.Attributes.Add("onmouseover", "switchMenu('CaseOrganizerMenu');");
						theCell.Attributes.Add("onmouseout", "switchMenu('CaseOrganizerMenu');");
						theCell.Attributes.Add("id", "menuCaseOrgItems");
						theCell.Attributes.Add("onmousedown", "copyToCaseOrg('" + orgName + "','Tran','','','','');");
						theCell.Attributes.Add("nowrap", "true");
						// The visible label is HTML-encoded, apart from the escaping used for the
						// script argument.
						theCell.Text = HttpUtility.HtmlEncode(addbackslash);
						theRow.Controls.Add(theCell);
						menuTable.Controls.Add(theRow);
					}
				}
			}
			// The table is attached only when at least one row was added, so a user with neither
			// right gets an empty context-menu panel.
			if (menuTable.HasControls())
			{
				caseOrgContextMenu.Controls.Add(menuTable);
			}
		}

		/// <summary>
		///		Method required for designer support 
		///		(do not modify). 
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
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		}
		#endregion
	}
	#endregion
}
