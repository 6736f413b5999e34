using System;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using Midania.BusinessLogic;
using IDataSource = Midania.BusinessLogic.IDataSource;
using Midania.Session;
using SLTMain;

namespace Midania.Web.UI
{
	/// <summary>
	/// Summary description for SaveChangesDialog.
	/// </summary>
	public class SaveChangesDialog : PageBase
	{
		protected System.Web.UI.HtmlControls.HtmlHead Head1;
		protected System.Web.UI.HtmlControls.HtmlForm form1;
		protected System.Web.UI.WebControls.Image Image1;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.CheckBox autoSaveCheck;
		protected System.Web.UI.WebControls.Button yesBtn;
		protected System.Web.UI.WebControls.Button noBtn;
		protected System.Web.UI.WebControls.Button cancelBtn;
		protected System.Web.UI.HtmlControls.HtmlTextArea gridEditColumnValues;
		protected System.Web.UI.HtmlControls.HtmlInputHidden gridEditColumnFieldName;
		protected System.Web.UI.HtmlControls.HtmlInputHidden queryStringToSaveEditGrid;
		protected System.Web.UI.HtmlControls.HtmlInputHidden currentRow;
		protected System.Web.UI.HtmlControls.HtmlInputHidden gridEndEditWithoutSave;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			//check to see if the setting to save without prompting is on. If it is, check the auto save
			//box as checked.
			if (!IsPostBack)
			{
				// This runs only on the first request, so a postback never overwrites the box the
				// user has just changed.
				CaseInformation caseInfo = Session["caseinfo"] as CaseInformation;
				Settings s = caseInfo.SettingsGlobal(User.Identity.Name);

				string settingValue = s.get_Key("SaveAutomaticallyWithoutPrompting");

				// The comparison is exact and case-sensitive. It matches the text
				// autoSaveCheck_CheckedChanged stores, because bool.ToString() yields "True" or
				// "False".
				if (settingValue == "True")
				{
					autoSaveCheck.Checked = true;
				}
			}

		}

		protected void autoSaveCheck_CheckedChanged(object sender, EventArgs e)
		{
			CaseInformation caseInfo = Session["caseinfo"] as CaseInformation;
			Settings s = caseInfo.SettingsGlobal(User.Identity.Name);


			CaseInformation i = Session["caseinfo"] as CaseInformation;
			s = i.SettingsGlobal(User.Identity.Name);
			// The setting is stored as "True" or "False", which is the form Page_Load tests for.
			s.set_Key("SaveAutomaticallyWithoutPrompting", autoSaveCheck.Checked.ToString());

		}

		/// <summary>
		/// Saves the values in the colInfo class to the database if "Yes" is clicked.
		/// </summary>
		protected void yesBtn_Click(object sender, EventArgs e)
		{
			//save the values to the position entered and exit
			
			//hand newline characters added by editor.
			//the \r\n is passed back as real escpae characters.
			if (gridEditColumnValues.Value.Contains("/r/n") || gridEditColumnValues.Value.Contains("|"))
			{
				// The editor sends line breaks as the literal "/r/n" and apostrophes as "|", so
				// both are restored here before the values are split.
				gridEditColumnValues.Value = gridEditColumnValues.Value.Replace("/r/n", "\r\n");
				gridEditColumnValues.Value = gridEditColumnValues.Value.Replace("|", "'");		
			}

			// Drops the last character of the field list, so "Name/Date/" becomes "Name/Date" and
			// Split('/') yields no empty trailing name. An empty value makes Substring throw.
			gridEditColumnFieldName.Value = gridEditColumnFieldName.Value.Substring(0, gridEditColumnFieldName.Value.Length-1);

			// Values and field names are passed to SaveEditForm as parallel arrays, so the i-th
			// value belongs to the i-th field name.
			string[] values = gridEditColumnValues.Value.Split('þ');
			string[] fieldNames = gridEditColumnFieldName.Value.Split('/');
			
			string item;
			for (int i = 0; i < values.Length; i += 1)
			{
				item = "";
				
				if (values[i].Contains("\r\n"))
				{
					// A multi-line value becomes one <Item> element per trimmed line, with blank
					// lines dropped. For example, "a<b\r\n\r\nc" becomes
					// "<Item>a&lt;b</Item><Item>c</Item>". Values without a line break are passed
					// through as is.
					string[] lines = values[i].Split(new string[]{"\r\n"}, StringSplitOptions.RemoveEmptyEntries);

					for (int n = 0; n < lines.Length; n += 1)
					{
						char ch = '"';
						string value = ch.ToString();

						string txt = lines[n].Trim();
						if (txt.Contains("&") || txt.Contains(">") || txt.Contains("<") || txt.Contains("'") || txt.Contains(value))
						{
							// "&" is replaced first, so the entities added by the later
							// replacements are not escaped a second time.
							txt = txt.Replace("&", "&amp;");
							txt = txt.Replace("<", "&lt;");
							txt = txt.Replace(">", "&gt;");
							txt = txt.Replace("'", "&apos;");
							txt = txt.Replace(value, "&quot;");
						}
						item = item + "<Item>" + txt + "</Item>";
					}
					values[i] = item;
				}
			}


			//split the query values from queryStringToSaveEditGrid.value.
			string[] queryValues = queryStringToSaveEditGrid.Value.Split('þ');

			//determine the state of showing ids is seapcific grids. The
			//embedded grids do not show ids.
			bool showIds = false;
			if (queryValues[7] == "true")
				showIds = true;

			string user = User.Identity.Name;
			bool showPrompt = false;

			IDataSource dataSource;
			// Any value other than "sortAscending" selects descending order.
			if (queryValues[4] == "sortAscending")
			{
				dataSource = GetDataSource(ref queryValues[0], queryValues[1], queryValues[2], queryValues[3], QueryParameters.DataSourceSortOrder.sortAscending, currentRow.Value, ref queryValues[6], showIds);
			}
			else
			{
				dataSource = GetDataSource(ref queryValues[0], queryValues[1], queryValues[2], queryValues[3], QueryParameters.DataSourceSortOrder.sortDescending, currentRow.Value, ref queryValues[6], showIds);
			}
			// The source is positioned on the edited row before saving, and int.Parse throws if
			// currentRow is not a number.
			dataSource.Move(int.Parse(currentRow.Value));

			EditForm editForm = new EditForm();
			editForm.SaveEditForm(dataSource, fieldNames, values, user, showPrompt, showPrompt, showPrompt);

			// The dialog window closes itself only after the save call has returned.
			this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "closeWindowForYes", "window.close()", true);

		}
		
		/// <summary>
		/// Exits and doesn't save the values in the colInfo class if "No" clicked.
		/// </summary>
		protected void noBtn_Click(object sender, EventArgs e)
		{
			//exit and don't save the values
			this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "closeWindowForNo", "window.close()", true);
		}

	}
}
