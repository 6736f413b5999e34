namespace Midania.Web.UI 
{
	using System;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using Midania.BusinessLogic;
	using Midania.Session;

	using SLTMain;

	using VELRONOR;
	using BELDEVIK;


	/// <summary>
	/// This page accesses markups data, calls AD Midania Dll to save the markups data in the ImageManager class,
	/// then save and unlock markups in DocumentsDB class.
	/// </summary>
	public class SaveMarkupsForm: PageBase
	{
		// Private variables
		protected System.Web.UI.WebControls.TextBox CleanOnExit;
		protected System.Web.UI.WebControls.TextBox LoadNewImage;
		protected System.Web.UI.WebControls.TextBox IsDocked;
		protected System.Web.UI.WebControls.TextBox CurDocID;
		protected System.Web.UI.WebControls.TextBox CurDatabaseID;
		protected System.Web.UI.WebControls.TextBox CurPage;
		protected System.Web.UI.HtmlControls.HtmlInputHidden ValueOfRdctdField;
		protected System.Web.UI.WebControls.TextBox ImagePage;
		protected System.Web.UI.WebControls.TextBox DocumentID;
		protected System.Web.UI.WebControls.TextBox Success;
		protected System.Web.UI.WebControls.TextBox MarkupData;

		private bool m_bDebugMode;


		#region Event Handling

		/// <summary>
		/// Handles the Page_Load event.
		/// </summary>
		/// <param name="sender">Event sender.</param>
		/// <param name="e">Event arguments.</param>
		protected void Page_Load(Object sender, EventArgs e) 
		{
			string personalFolderColumn = "personal_folders";
			Imaging imaging = null;

			try 
			{
			
				// Success is reset first so that any early exit or exception reports failure. It
				// becomes "1" only after every save step has finished.
				Success.Text = "0";

				string sRdctdFieldValue = String.Empty;
				if (IsPostBack) 
				{
					imaging = this.Session["Imaging"] as Imaging;
	
					// Re-instantiate the imaging object if it's not already loaded
					if (imaging == null) 
					{
						imaging = new Imaging(this.Session, Server, Trace);
						this.Session["Imaging"] = imaging;
					}
	
					// Int32.Parse throws on an empty or non-numeric page. That lands in the catch
					// with imaging set, where the second Parse throws again and the inner catch
					// sends the generic error page.
					int iImageToLoad = Int32.Parse(this.ImagePage.Text);
	
					//Construct redaction field
					if (ValueOfRdctdField.Value != String.Empty) 
					{
						string columnName = "#Rdctd";
						sRdctdFieldValue = ValueOfRdctdField.Value.ToUpper();
						
						CaseInformation caseInfo = this.Session["caseinfo"] as CaseInformation;
	
						//Now find the doc page on the dataset:
						TypedRecordSetDataSource dsRdctd = new CoreDatabase(caseInfo);
	
						string begdoccolumn = dsRdctd.GetBegDocColumn();
						// Double quotes are stripped so the ID cannot end the quoted literal
						// early. For example, ID AB"12 on begdoc column col gives col="AB12".
						string whereClause = begdoccolumn + "=\"" + (this.DocumentID.Text ?? String.Empty).Replace("\"", String.Empty) + "\"";
						QueryParameters.DataSourceSortOrder sortOrder = QueryParameters.DataSourceSortOrder.sortAscending;
						QueryParameters queryParams = new QueryParameters(whereClause, begdoccolumn, sortOrder);
						dsRdctd.Query(queryParams);

						dsRdctd.WBApplication = this.Application;
						dsRdctd.SaveRdctdFieldValue(columnName, sRdctdFieldValue);

						// The hidden field is cleared so a later postback does not write the same
						// redaction value again.
						ValueOfRdctdField.Value = string.Empty;
					}

					// Save markups
					string sOpen = GetCookieString("ImageOpen", "0");
					// A missing cookie defaults to "0", so the markups are saved and also
					// unlocked. Only "1", meaning the image is still open, keeps the lock.
					if (sOpen == "1")
					{
						imaging.SaveMarkups(MarkupData.Text, this.DocumentID.Text, iImageToLoad);
					}
					else 
					{
						imaging.SaveAndUnlockMarkups(MarkupData.Text, this.DocumentID.Text, iImageToLoad);
					}


					// This throws if PersonalFolderColumn is not set in Application, which sends
					// the request into the error path after the markups have been saved.
					if(Application["PersonalFolderColumn"].ToString()!=personalFolderColumn)
					{
						Application["MarkupData"]="";
					}
					Success.Text = "1";

				}
			} 
			catch(System.Threading.ThreadAbortException) 
			{
			} 
			catch(Exception ex) 
			{
				try 
				{
					if (imaging != null) 
					{
						string sErrorMessage = ex.Message;

						if (this.m_bDebugMode) 
						{
							sErrorMessage += ex.StackTrace;
						}

						int page = Int32.Parse(this.ImagePage.Text);
						// The page lock is released before the window is closed, so a failed save
						// does not leave the markups locked.
						imaging.UnlockMarkups (page);
	
						// The message is escaped for a JavaScript string first and then for an
						// HTML attribute. The browser decodes the attribute before it runs the
						// script, so the order of the two encodings must not be swapped.
						this.Response.Write("<html><head></head><body onload=\"CloseImageWindow('" + System.Web.HttpUtility.HtmlAttributeEncode(System.Web.HttpUtility.JavaScriptStringEncode(sErrorMessage)) + "');\"></body></html>");
					} 
					else 
					{
						Error err = new Error(ex, "Error saving markups");
						err.Send(Response, this.Session);
					}
				}
				catch(Exception)
				{
					// If unlocking or reporting fails, the original exception is still shown
					// through the standard error page.
					Error err = new Error(ex, "Error saving markups");
					err.Send(Response, this.Session);
				}
			}
		}
		#endregion
	
		#region Web Form Designer generated code
		/// <summary>
		/// Raises the Init event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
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
			this.ID = "SaveMarkupsForm";
		}
		#endregion
	}
}
