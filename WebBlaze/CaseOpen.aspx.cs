namespace Midania.Web.UI
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Xml;

	/// <summary>
	/// Builds a collapsible tree of case groups from the case listing. It also opens the case named
	/// by the CaseId query value.
	/// </summary>
	public class CaseOpen : Midania.Web.UI.CaseOpenBase
		{
		/// <summary>
		/// Slots of the shared indices array. Slot 0 is the running group number used in element
		/// IDs, and slot 1 counts the cases added.
		/// </summary>
		const int currentGroupIndex = 0;
		const int caseIdIndex = 1;
		protected System.Web.UI.WebControls.Button Ok;
		protected System.Web.UI.WebControls.ListBox CaseId;
		protected System.Web.UI.WebControls.Table CaseListTbl;
		protected System.Web.UI.WebControls.Panel sumCases;

		private void BuildCaseGroupRow(TableRow parentRow, string caseTitle, int[] indices)
		{

			TableCell theCell = new TableCell();
			System.Web.UI.WebControls.Image parentImage = new System.Web.UI.WebControls.Image();
			parentImage.ImageUrl = "images/treePlus1.gif";
			parentImage.Attributes.Add("name", caseTitle);
			parentImage.Attributes.Add("type", "plus");
			// Client-side IDs follow the pattern "caseN" (toggle image), "caseNImg" (folder) and
			// "caseNlist" (child row). Keep them in step with the scripts that use them.
			parentImage.ID = "case"+indices[currentGroupIndex];
			parentImage.Attributes.Add("onclick","collapseCase(id);changeImg(\"\", this.type, this.id);");
			theCell.Width = 24;
			theCell.Height = 22;
			theCell.Controls.Add(parentImage);
			parentRow.Cells.AddAt(0, theCell);	

			theCell = new TableCell();
			// Add the big folder icon 
			// This icon will not change when the group is expanded or collapsed
			//
			System.Web.UI.WebControls.Image theImage = new System.Web.UI.WebControls.Image();
			Table theTable = new Table();
			TableRow theRow = new TableRow();
			TableCell thisCell = new TableCell();


			// Construct the label for this case group
			//
			Literal theLiteral = new Literal();
			// A Literal writes its text raw, so the group title is HTML-encoded first.
			theLiteral.Text = HttpUtility.HtmlEncode(caseTitle);

			theImage.ImageUrl = "images/folder_closed.gif";
			theImage.Height = 22;
			theImage.Width = 24;
			theImage.ID = "case"+indices[currentGroupIndex]+"Img";
			thisCell.Controls.Add(theImage);
			theRow.Cells.AddAt(0, thisCell);


			thisCell = new TableCell();
			thisCell.Attributes.Add("style","background-color:transparent;font:11px arial;");
			thisCell.Controls.Add(theLiteral);
			theRow.Cells.AddAt(1, thisCell);

			theTable.Rows.Add(theRow);
			theTable.CellPadding = 0;
			theTable.CellSpacing = 0;
			theCell.Controls.Add(theTable);

			parentRow.Cells.AddAt(1, theCell);

			
			// Each group adds a "0" entry, so CaseId holds one item per group as well as one per
			// case.
			CaseId.Items.Add("0");
		}

		private void AddCaseListItem(TableRow theRow, string theValue, string id, string groupName, int index)
		{
			// Just add another cell with just a hyperlink in it
			//
			TableCell theCell = new TableCell();

			Panel spanTag = new Panel();
			
			HyperLink theLink = new HyperLink();
			theLink.Text = HttpUtility.HtmlEncode(theValue);
			// The case id is URL-encoded into the query string, and the link opens in the
			// CaseOpenDialog target.
			theLink.NavigateUrl = "CaseOpen.aspx?CaseId=" + HttpUtility.UrlEncode(id);
			theLink.Target = "CaseOpenDialog";
			spanTag.Controls.Add(theLink);
			// The group name is prefixed so the same case listed in two groups gets distinct IDs.
			spanTag.ID = groupName + id;
			spanTag.Attributes.Add("style","background-color:transparent;font:11px arial;padding-left:5px;");
			theCell.Controls.Add(spanTag);
			theCell.Attributes.Add("width","100%");
			theRow.Cells.Add(theCell);
		}

		private void AddCaseListImage(TableRow theRow, string theValue, int height, int width, bool bConnected)
		{
			// Build a table to hold the image and return the cell
			//
			TableCell theCell = new TableCell();
			System.Web.UI.WebControls.Image theImage = new System.Web.UI.WebControls.Image();
			theImage.ImageUrl = theValue;
			theImage.Height = height;
			theImage.Width = width;
			theCell.Controls.Add(theImage);
			if (bConnected)
			{
				theCell.CssClass = "line";
			}
			theCell.VerticalAlign = VerticalAlign.Top;
			
			theRow.Cells.Add(theCell);
		}



		/// <summary> Create a branch of the tree
		/// </summary>
		private void AddCasesToCell(TableRow parentRow, XmlElement caseGroup, int[] indices)
		{

			// The number is captured before nested groups advance slot 0, so the list row gets
			// this group's number.
			int thisIndex = indices[currentGroupIndex];
			Table theTable = new Table();
			theTable.CellPadding = 0;
			theTable.CellSpacing = 0;


			foreach (XmlElement theEntry in caseGroup)
			{
				if (theEntry.Name.Equals("CaseGroup"))
				{
					// This entry is a group
					Table childTable = new Table();
					childTable.CellPadding = 0;
					childTable.CellSpacing = 0;
					// Slot 0 is advanced before recursing, so a nested group gets a fresh number.
					// Example: top group 0 holds one nested group, which becomes 1. Page_Load then
					// advances slot 0 to 2 for the next top group.
					indices[currentGroupIndex]++;
					BuildCaseGroup(theEntry, childTable, indices);
					TableRow childRow = new TableRow();
					TableCell bucket = new TableCell();
					bucket.Controls.Add(childTable);
					bucket.ColumnSpan = 3;
					childRow.Controls.Add(bucket);
					theTable.Rows.Add(childRow);
				}
				else
				{
					// This is a case entry
					TableRow theRow = new TableRow();
					// The last entry gets a corner image, and the others get a connector drawn on
					// through the "line" cell.
					if(caseGroup.LastChild == theEntry)
					{
						AddCaseListImage(theRow, "images/treeCorner.gif",22, 24, false);

					}
					else
					{
						AddCaseListImage(theRow, "images/treeConnected.gif",22,24, true);
					}
						
					AddCaseListImage(theRow, "images/sum_briefcase.gif", 16, 16, false);
					// Each case entry must have an "id" attribute and each group a "name"
					// attribute. Otherwise this throws, and the whole page reports an error.
					string id = theEntry.Attributes.GetNamedItem("id").InnerText;
					string groupName = caseGroup.Attributes.GetNamedItem("name").InnerText;
					AddCaseListItem(theRow, theEntry.InnerText, id, groupName, indices[caseIdIndex]++);

					theTable.Rows.Add(theRow);
					CaseId.Items.Add(new ListItem(id));
				}
			}

			// Build the new level for the case
			TableCell cell = new TableCell();
			cell.Controls.Add(theTable);
			TableCell treeLineCell= new TableCell();
			// Draw a vertical line from top of images -> bottom border
			System.Web.UI.WebControls.Image iClear = new System.Web.UI.WebControls.Image();
			iClear.ImageUrl = "images/clearPxel.gif";
			iClear.Width = 24;
			iClear.Height = 0;
			iClear.Attributes.Add("name","clear");
			treeLineCell.Controls.Add(iClear);	
			// The vertical line continues only when this group is not its parent's last child. The
			// "last" attribute records which case applies.
			if (caseGroup.ParentNode.LastChild == caseGroup)
			{
				iClear.Attributes.Add("last", "1");
			}
			else
			{
				treeLineCell.Attributes.Add("style", "background-image:url(images/treeLine.gif);background-repeat:repeat-y;");
				iClear.Attributes.Add("last", "0");
			}
				

			parentRow.Cells.Add(treeLineCell);

			parentRow.Cells.Add(cell);

			// Add an ID to this new row
			parentRow.ID = "case"+thisIndex+"list";
			// Every group's case list starts hidden.
			parentRow.Attributes.Add("style", "display:none;");
		}


		private void BuildCaseGroup(XmlElement caseGroup, Table theTable, int[] indices)
		{
			// Build the array of the groups, if any, for our tree.
			// They are in the root of the tree
			//
			TableRow theRow = new TableRow();
			string groupName = caseGroup.Attributes.GetNamedItem("name").InnerText;

			BuildCaseGroupRow(theRow, groupName, indices);

			theTable.Rows.Add(theRow);

			theRow = new TableRow();
			AddCasesToCell(theRow, caseGroup, indices);
			theTable.Rows.Add(theRow);
		}
		
		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				VerifySessionState( false, true );
				KillSearchResultsThread();

				int nRows = 0;
				// Get the user ID
				string strUserID = User.Identity.Name;
				// An empty user name stops the page with an error before any listing is built.
				if (strUserID == null || strUserID.Length == 0)
				{
					Midania.BusinessLogic.Error error;
					error = new Midania.BusinessLogic.Error ("User name is null." + "<br>" + "Please contact your Midania Administrator.");
					error.Send (Response, this.Session);
					return;
				}

				// Add sum group IDs to session so that we can check them later in Search and
				// Criteria list pages.
				//
				VELRONOR.IStringCollection groupCollection = Session["MidaniaGroups"] as VELRONOR.IStringCollection;
				Midania.BusinessLogic.CaseOpen caseOpen = new Midania.BusinessLogic.CaseOpen(strUserID, groupCollection);
				int[] indices = new int[2];
				indices[caseIdIndex] = 0;
				indices[currentGroupIndex] = 0;

				XmlDocument caseListing = caseOpen.GetCaseListing();

				foreach(XmlElement caseGroup in caseListing.DocumentElement)
				{
					BuildCaseGroup(caseGroup, CaseListTbl, indices);
					indices[currentGroupIndex]++;
				}

				// nRows counts cases across all groups, not groups, so groups with no cases still
				// give zero.
				nRows = indices[caseIdIndex];

				// If we have a case parameter, use it
				//
				string caseId = Request.QueryString.Get("CaseId");
				if (caseId != null && caseId.Length != 0)
				{

							// Cached search state is cleared before a case is opened. The thread
							// entry's key is the base key plus the stored name, e.g. "T1" gives
							// "SearchResultManagerWorkerThreadT1".
							Session.Remove("CoreCollection");

						string threadName = Session["SearchResultManagerWorkerThread"] as string;
						if(threadName != null)
						{
							Session.Remove("SearchResultManagerWorkerThread"+threadName);
							Session.Remove("SearchResultManagerWorkerThread");
						}

					// Open a case.
					//
					if (caseOpen.OpenCase(this.Session, caseId))


				{
					EmitOnLoad( Midania.Web.UI.CaseOpenBase.EmitCaseOpenOptions.OpenCase );
				}
				else
				{
					// When OpenCase returns false, the page emits the password prompt instead of
					// opening the case.
					EmitOnLoad( Midania.Web.UI.CaseOpenBase.EmitCaseOpenOptions.OpenPassword );
				}
			}
				else if (nRows == 0)
				{
					// The no-cases error is shown only when no CaseId was requested.
					Midania.BusinessLogic.Error error;
					error = new Midania.BusinessLogic.Error ("There were no cases for you to open.  See your System Administrator.");
					error.Send (Response, this.Session);
					return;
				}
	

			}
			catch (System.Runtime.InteropServices.COMException)
			{
				// For Midania code running underneath ASP.NET, there appears to be no way to determine
				// if the exception is due to an invalid installation condition.
				// So...we're just going to redirect the user to a page that explains the situation any time
				// we get a COM Exception.
				Response.Redirect("InvalidInstallation.htm");
			}
			catch(System.Threading.ThreadAbortException)
			{
			}
			catch(System.Exception exception)
			{
				Midania.BusinessLogic.Error error;
				error = new Midania.BusinessLogic.Error (exception);
				error.Send (Response, this.Session);
			}
		}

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
	}
}
