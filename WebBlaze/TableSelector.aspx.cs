/*
 * Lets the user choose which form and table the case uses as its core table. The first load lists
 * each distinct "form / table" pair from the case's viewable forms. When there are none, it lists
 * only the core database's default table name. It then preselects the entry that matches the
 * current form and table. The OK button, which double-clicking the list also triggers, splits the
 * chosen entry and stores the form name. It then checks whether the table has the media column and
 * passes form, table and media flag to UpdateCoreTableName before closing the window.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace Midania.Web.UI
{
	public class TableSelector : Midania.Web.UI.PageBase
	{
		protected System.Web.UI.WebControls.ImageButton ok;
		protected System.Web.UI.WebControls.ListBox TableSelectorListBox;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				VerifySessionState();

				if (!IsPostBack) 
				{
					AddAttributesToWebControls();
					// Make collection to hold the distinct called from combinations
					System.Collections.Specialized.StringCollection calledFrom = new System.Collections.Specialized.StringCollection();
					SLTMain.CaseInformation caseInfo = Session["caseinfo"] as SLTMain.CaseInformation;
					SLTMain.ViewableFormCollection viewableFormCollection = caseInfo.ViewableFormCollection();
					int numViewableForms = viewableFormCollection.NumberOfViewableForms(caseInfo);
					if (numViewableForms > 0) 
					{
						for (int i = 0; i < numViewableForms; i++) 
						{
							SLTMain.ViewableForm viewableForm = viewableFormCollection[i];
							string listItem = viewableForm.Name + " / " + viewableForm.Table;
							// StringCollection.Contains compares exact strings, so only identical
							// "name / table" texts are treated as duplicates.
							if (!calledFrom.Contains(listItem))
								calledFrom.Add(listItem);
						}
					}
					else
					{
						VELRONOR.ISLTPropertyBag propertyBag = new BELDEVIK.DefaultPropertyBagClass();
						// Passing a property bag with Name set to "Core" to GetDatabase returns
						// the data source whose default table is listed.
						propertyBag.Write("Name", "Core");
						SLTMain.DataSource coreDB = caseInfo.GetDatabase(propertyBag);
						// This entry contains no " / ", so choosing it in ok_Click gives an empty
						// form name.
						calledFrom.Add(coreDB.DefaultTableName);

					}
					TableSelectorListBox.DataSource = calledFrom;
					TableSelectorListBox.DataBind();
					//Get the current form in combination
					Midania.BusinessLogic.CoreFormTableFinder conditions = new Midania.BusinessLogic.CoreFormTableFinder(caseInfo);
					string currentForm = conditions.GetFormName();
					string currentTableInForm = conditions.GetTableName();
					string currentCombination = currentForm + " / " + currentTableInForm;					
					//execute only when current data source is not filtered
					if(currentTableInForm.Length>0)
					{
						//Select the current form					
						System.Globalization.CultureInfo culture = Midania.BusinessLogic.CultureFormatProvider.Instance().Culture;
						// Both sides are lowered with the same culture, so the match ignores case.
						// The loop stops at the first matching entry.
						currentCombination = currentCombination.ToLower(culture);
						bool found = false;
						for(int i = 0, loopCount = TableSelectorListBox.Items.Count; i < loopCount && !found; i++)
						{
							if (currentCombination.CompareTo(TableSelectorListBox.Items[i].Text.ToLower(culture))== 0)
							 {
								TableSelectorListBox.Items[i].Selected =true;
								found=true;
							 }
						}
					}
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

		private void AddAttributesToWebControls()
		{	
			// Double-clicking an entry clicks the element with id "ok", which posts back to
			// ok_Click.
			TableSelectorListBox.Attributes.Add("ondblclick", "document.getElementById(\"ok\").click();");
	
		}

		private void ok_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		 {
			 try
			 {
				// With nothing selected, the handler does nothing and the page renders normally.
				if (TableSelectorListBox.SelectedIndex != -1)
				 {
					SLTMain.CaseInformation caseInformation = Session["caseinfo"] as SLTMain.CaseInformation;
				    caseInformation.SettingsCase(User.Identity.Name);
					string calledFromCombination = TableSelectorListBox.SelectedItem.ToString();
					// form / table
					string[] tokens = System.Text.RegularExpressions.Regex.Split(calledFromCombination, " / ");
					string formName = tokens.Length > 1 ? tokens[0] : string.Empty;
					string tableName = tokens[tokens.Length - 1];

					Midania.BusinessLogic.CoreFormTableFinder coreFormTableFinder = new Midania.BusinessLogic.CoreFormTableFinder(caseInformation);
					coreFormTableFinder.SetFormName(formName);

					// call method to determine if core table has media type field and enable/disable media tool
					Midania.BusinessLogic.IDataSource dataSource = new Midania.BusinessLogic.CoreDatabase(caseInformation);
					string mediaField = dataSource.GetMediaColumn();
					if(mediaField.Length != 0)
						dataSource.TableHasField(tableName, mediaField);
					// hasMedia is sent as "1" or "0" from TableHasField on the chosen table.
					string hasMedia = dataSource.TableHasField(tableName, mediaField) ? "1" : "0";
						
					Response.Write(@"<html><head>"); 
					Response.Write("<script language=\"javascript\" src=\"js/caseTree.js\" type=\"text/javascript\"></script>");
					Response.Write("<script language=\"javascript\" src=\"js/common.js\" type=\"text/javascript\"></script>");	  
					Response.Write(@"</head><body onload=""UpdateCoreTableName('" + formName + "', '" + tableName + "', '" + hasMedia + @"');window.close();"">" + "</body></html>");									
					// Response.End stops normal page rendering after this script page has been
					// written.
					Response.End();	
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

		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// InitializeComponent wires ok.Click before base.OnInit runs.
			base.OnInit(e);
		}
		
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    

			this.ok.Click += new System.Web.UI.ImageClickEventHandler(this.ok_Click);
		}
	}
}
