/*
 * Serves a grid shown in another frame. Query-string calls store the grid's edit mode, its
 * editable flag and its current row in session. A plain postback tries to lock the row named by
 * the hidden rowHeaderPosition field. It then answers with a small page whose onload script calls
 * back into the parent window. SaveGridModeinSession and SaveGridCurrentPosition both write
 * Session["currentRow"], and isCurrentRowLocked reads it later to open the data source at that
 * record. The lock check rebuilds the data source from the parameter string kept in
 * Session["GetDataSource"].
 */
using System;
using VELRONOR;
using System.Runtime.InteropServices;

namespace Midania.Web.UI
{
	public class GridModeAutopostBack : PageBase
	{
		protected System.Web.UI.HtmlControls.HtmlForm form1;
		protected System.Web.UI.HtmlControls.HtmlInputHidden rowHeaderPosition;
	
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Any non-null "function" value other than the exact text "saveGridModeinSession" is
			// handled as a row-position save.
			if(Request.QueryString["function"] != null)
			{
				if( Request.QueryString["function"] == "saveGridModeinSession" )
				{
					SaveGridModeinSession();
				}
				else
				{
					SaveGridCurrentPosition();
				}
			}
			else if(Request.QueryString["function"] == null && IsPostBack)
			{
				bool IsCurrentRowLocked = isCurrentRowLocked();
				// The parent gets mode '1' when the row ended up locked and '3' when it did not.
				// Both branches then ask the parent to turn the row at rowHeaderPosition into an
				// edit grid.
				if(IsCurrentRowLocked)
				{
					Response.Write(@"<html><head>"); 
					Response.Write("<script language=\"javascript\" src=\"js/grid.js\" type=\"text/javascript\"></script>");	  
					Response.Write(@"</head><body onload=""window.parent.CurrentGridMode('1');window.parent.ConvertToEditGrid('" + rowHeaderPosition.Value + @"');"">" + "</body></html>");
				}
				else
				{
					Response.Write(@"<html><head>"); 
					Response.Write("<script language=\"javascript\" src=\"js/grid.js\" type=\"text/javascript\"></script>");	  
					Response.Write(@"</head><body onload=""window.parent.CurrentGridMode('3');window.parent.ConvertToEditGrid('" + rowHeaderPosition.Value + @"');"">" + "</body></html>");
				}
			}
		}

		//Method save current grid row in session
		private void SaveGridCurrentPosition()
		{
		    // The "row" parameter must be present here, because ToString on a missing value
		    // throws. SaveGridModeinSession checks for null before reading it.
		    string row = Request.QueryString["row"].ToString();				
            Session["currentRow"] = row;
		}


        //Method save grid mode and isGridEditable in caseSession
		private void SaveGridModeinSession() 
		{
			
			string gridMode = Request.QueryString["mode"].ToString();				
			// Only the exact, case-sensitive text "edit" stores 1; every other mode value stores
			// 0.
			if( gridMode == "edit" )
				Session["GridEditMode"] = 1;
				else
				Session["GridEditMode"] = 0;
				
            string _isGridEditable = Request.QueryString["isGridEditable"].ToString();				
            // The two stored values have different types: "0" stores the integer 0, and any other
            // text stores an empty string.
            if( _isGridEditable == "0" )
				Session["isGridEditable"] = 0;
				else
				Session["isGridEditable"] = "";
				
			if(Request.QueryString["row"] != null)
			{	
				string row = Request.QueryString["row"].ToString();				
                Session["currentRow"] = row;

			}
		}

		//Method return bool indicate current row is locked
		private bool isCurrentRowLocked()
		{
			try
			{
				string getDataSourceParameters = Session["GetDataSource"].ToString(); 
				// The string is split on the 'þ' character, and indexes 0, 1, 3, 6 and 7 are read.
				// With fewer than eight fields, an IndexOutOfRangeException is thrown, and the
				// COMException handler below does not catch it.
				string[] parameters = getDataSourceParameters.Split(new char[]{'þ'});
				
				//edit mode
				bool isEditableMode = false;
				if (parameters[7] == "true") 
					isEditableMode = true;
				
				string userName = User.Identity.Name;
				// When no row has been saved in session, the data source opens at record "1".
				string recordNumber = "1";
				if(Session["currentRow"] != null)
					recordNumber = Session["currentRow"].ToString();
				
                // parameters[0] and parameters[6] are passed by ref, so GetDataSource can
                // overwrite those array slots.
                Midania.BusinessLogic.IDataSource dSource = GetDataSource(ref parameters[0], parameters[1], "", parameters[3], Midania.BusinessLogic.QueryParameters.DataSourceSortOrder.sortAscending, recordNumber, ref parameters[6], isEditableMode);
				
                IUpdatableRecordSet updatableRecordSet = dSource.RecordSetSession["RecordSet"] as IUpdatableRecordSet;
                // rowHeaderPosition must hold integer text; otherwise int.Parse throws before any
                // lock is attempted.
                updatableRecordSet.Move(int.Parse(rowHeaderPosition.Value));
				updatableRecordSet.LockCurrentRow();  
				bool isLocked=updatableRecordSet.IsCurrentRowLocked;
						
				return isLocked;
			}
			catch(System.Runtime.InteropServices.COMException LockException)
			{
				// Any COM error other than the exact row-lock-failed message is reported as
				// locked. Only that one message returns false.
				bool isLocked=true;
				if(LockException.Message == "Error in CSETypedRecordSet::LockCurrentRow: Row lock failed")
					isLocked = false;

				return isLocked;
			}
		}
	}
}
