/*
 * Shows and updates two display limits kept in the session case's global Settings: the maximum
 * number of rows returned and the number of characters shown per grid cell. Page_Load shows the
 * current values on the first request and, on every request, wires client-side checks to the
 * inputs. Each button's click handler then stores its one value and updates the matching label.
 * Errors other than ThreadAbortException go to Error.Send.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Midania.BusinessLogic;
using Midania.Session;
using SLTMain;
using System.Globalization ;

namespace Midania.Web.UI
{
	public class MaxRows : PageBase
	{
		protected System.Web.UI.WebControls.Label CurrentMaxRows;
		protected System.Web.UI.WebControls.TextBox maxReturnedRows;
		protected System.Web.UI.WebControls.Button maxRowsBtn;
		protected System.Web.UI.WebControls.Label currentCell;
		protected System.Web.UI.WebControls.TextBox visibleChrInCell;
		protected System.Web.UI.WebControls.Button visibleChrBtn;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				if (this.IsPostBack == false)
				{
					CultureInfo culture = CultureFormatProvider.Instance().Culture;

					CaseInformation caseInfo = Session["caseinfo"] as CaseInformation;
					Settings sessionSettings  = caseInfo.SettingsGlobal ("");

					string maxReturnedRowsText  =  sessionSettings["MaxRowsReturned"];
					// An empty setting is shown as the default of 1000 rows but is not written
					// back.
					if (maxReturnedRowsText.Length==0) 
					{
						maxReturnedRowsText = "1000";
					}

					int numberOfChars;
					string numberOfCharsToWrite = sessionSettings["NumberOfCharsPerGridCell"];
					// A cell setting that cannot be parsed is reset to 2000 and saved, so later
					// requests read a valid number.
					try
					{
                        numberOfChars = int.Parse(numberOfCharsToWrite, culture);
					}
					catch(FormatException)
					{
						numberOfChars = 2000;
						sessionSettings["NumberOfCharsPerGridCell"] = numberOfChars.ToString(culture);
					}                

					CurrentMaxRows.Text = maxReturnedRowsText;
					currentCell.Text = numberOfCharsToWrite.ToString(culture);
				}

				// These attributes are added on every request, not only the first; the client
				// checks use limits of 10000 rows and 2000 characters.
				maxReturnedRows.Attributes.Add("onkeyup", "return isGreaterThanMax('maxReturnedRows', 10000);" );
				maxRowsBtn.Attributes.Add("onclick","return validateValue('maxReturnedRows')");

				visibleChrInCell.Attributes.Add("onkeyup", "return isGreaterThanMax('visibleChrInCell', 2000);" );
				visibleChrBtn.Attributes.Add("onclick","return validateValue('visibleChrInCell')");
				
			}
			catch(System.Threading.ThreadAbortException){}
			catch(Exception ex)
			{
				Error error  = new Error(ex);
				error.Send(Response, Session);
			}
		}

		protected void maxRowsBtn_Click(object sender, System.EventArgs e)
		{
			try
			{
				CaseInformation caseInfo = Session["caseinfo"] as CaseInformation;
				Settings sessionSettings  = caseInfo.SettingsGlobal ("");

				// The text is stored as typed; the only checks are the client-side ones added in
				// Page_Load.
				sessionSettings["MaxRowsReturned"] = maxReturnedRows.Text;
				CurrentMaxRows.Text = maxReturnedRows.Text;
			}
			catch(System.Threading.ThreadAbortException){}
			catch(Exception ex)
			{
				Error error  = new Error(ex);
				error.Send(Response, Session);
			}
		}

		protected void visibleChrBtn_Click(object sender, System.EventArgs e)
		{
			try
			{
				CaseInformation caseInfo = Session["caseinfo"] as CaseInformation;
				Settings sessionSettings  = caseInfo.SettingsGlobal ("");

				sessionSettings["NumberOfCharsPerGridCell"] = visibleChrInCell.Text;
				currentCell.Text = visibleChrInCell.Text;
				// Unlike the row-limit box, the cell box is cleared after saving.
				visibleChrInCell.Text = string.Empty ;
			}
			catch(System.Threading.ThreadAbortException){}
			catch(Exception ex)
			{
				Error error  = new Error(ex);
				error.Send(Response, Session);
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
