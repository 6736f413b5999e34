/*
 * Builds a confirmation dialog from query-string flags. The first flag that matches picks the
 * message text, and sometimes the icon, the button captions, the button positions and the client
 * click handlers. The TranID value is the name shown in the message. If no flag matches, the page
 * keeps its markup defaults.
 */
namespace Midania.Web.UI
{
	using System;
	using System.Web;
	using System.Web.UI.HtmlControls;


	/// <summary>
	/// Summary description for ConfirmDialog.
	/// </summary>
	public class ConfirmDialog : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm	ConfirmDialogForm;
		protected System.Web.UI.HtmlControls.HtmlImage	image;
		protected System.Web.UI.WebControls.Label		Information;
		protected System.Web.UI.HtmlControls.HtmlInputButton buttonCancel;
		protected System.Web.UI.HtmlControls.HtmlInputButton buttonOk;

    

		/// <summary>
		/// Flags are tested in a fixed order: isDuplicateTranscript, isRenameTranscript and
		/// isDeleteTranscript must equal "true", and isGridEditable must equal "false". Only the
		/// first one that matches applies.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			string tranName		 = Request.QueryString.Get( "isDuplicateTranscript" );
			string tranId		 = Request.QueryString.Get( "TranID" );
			string renameTranName= Request.QueryString.Get( "isRenameTranscript" );
			string deleteTranName= Request.QueryString.Get( "isDeleteTranscript" );
			string editableTranName= Request.QueryString.Get( "isGridEditable" );

			if(tranName == "true")
			{
				// TranID is HTML-encoded because Label text is rendered as markup, while the
				// literal <br> still breaks the line.
				Information.Text = "\"" + HttpUtility.HtmlEncode(tranId) + "\" already exists. <br>Enter a new description.";
				buttonOk.Focus();
				// Longer names widen the message, so the buttons move right. A 25-character name
				// puts Cancel at 180px and OK at 250px. A name of 11 to 20 characters gives 80px
				// and 165px. A name of 10 or fewer characters keeps the markup positions.
				if(tranId.Length > 20)
				{
					buttonCancel.Style["left"] = "180px";
                    buttonOk.Style["left"] = "250px";
				}
				else if (tranId.Length > 10)
				{
					buttonCancel.Style["left"] = "80px";
                    buttonOk.Style["left"] = "165px";
				}
			}
			else if(renameTranName == "true")
			{
				Information.Text = "Renaming " + HttpUtility.HtmlEncode(tranId) + " may affect other users. <br> Rename " + HttpUtility.HtmlEncode(tranId) +"?";
				image.Src = "images/info_32x.gif";
				
				// The captions are swapped here: buttonCancel shows "Yes" and buttonOk shows "No",
				// so focusing buttonOk makes No the default.
				buttonCancel.Value = "Yes";
				buttonOk.Value = "No";
				buttonCancel.Style["left"] = "80px";
				buttonOk.Style["left"] = "120px";
				buttonOk.Focus();
			}
			else if(deleteTranName == "true")
			{
				Information.Text = "Removing " + HttpUtility.HtmlEncode(tranId) + " may affect other users. <br> Remove " + HttpUtility.HtmlEncode(tranId) +"?";
				image.Src = "images/info_32x.gif";
				
				buttonCancel.Value = "Yes";
				buttonOk.Value = "No";
				buttonCancel.Style["left"] = "70px";
				buttonOk.Style["left"] = "125px";
				buttonOk.Focus();
			}
			else if(editableTranName == "false")
			{
				Information.Text = "Column view must be in Edit mode.<br> Change to Edit mode?";
				buttonCancel.Value = "Yes";
				buttonOk.Value = "No";
				// CloseWindow receives true for the Yes button and false for the No button.
				buttonCancel.Attributes.Add( "onclick", "CloseWindow(true)"  );
				buttonOk.Attributes.Add( "onclick", "CloseWindow(false)"  );
				buttonCancel.Style["left"] = "70px";
                buttonOk.Style["left"] = "125px";

			}

		}
	}
}
