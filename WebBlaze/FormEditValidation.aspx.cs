using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Midania.BusinessLogic;
using SLTMain;

namespace Midania.Web.UI
{
	public class FormEditValidation : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label ErrorLabel;
		protected System.Web.UI.WebControls.TextBox fieldNames;
		protected System.Web.UI.WebControls.TextBox fieldValues;
		protected System.Web.UI.WebControls.TextBox isAddMode;
		protected System.Web.UI.WebControls.TextBox formUUID;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// The first request only renders the page; validation runs only on postback.
			if (!IsPostBack)
				return;
     			
			// Any value other than "true", in any case, means edit mode.
			bool addMode = string.Compare( this.isAddMode.Text, "true", true ) == 0;

			SLTMain.CaseInformation caseInfo = Session["caseinfo"] as SLTMain.CaseInformation;

			// Names and values are separated by 'þ' and must split into equal counts, or
			// GetDocIDFieldValue throws.
			string[] fldname = fieldNames.Text.Split('þ');
			string[] fldval = fieldValues.Text.Split('þ');

			FieldValueFormatInfo fvfi = new FieldValueFormatInfo (caseInfo);
			ErrorLabel.Text = string.Empty;

			string id = string.Empty;
			string docIDColumn = string.Empty;

			//If the new record is blank for docid or personalfolders is blank for docid, exit without errors
			if (fldname[0].Length > 0)
			{
				if (addMode)
				{
					CoreDatabase dataObj = new CoreDatabase (caseInfo);
					docIDColumn = dataObj.GetBegDocColumn();
					id = GetDocIDFieldValue(fldname, fldval, docIDColumn);

					if (!string.IsNullOrEmpty(id))
					{
                        // Double quotes are stripped so the id stays inside the quoted literal,
                        // e.g. AB"12 becomes docid="AB12".
                        string query = docIDColumn + "=\"" + id.Replace("\"", string.Empty) + "\"";

						QueryParameters queryParameters = new QueryParameters(query);
						dataObj.Query(queryParameters);

						if (dataObj.Count() != 0)
						{
							ErrorLabel.Text = "Cannot have duplicate value for docid. Please enter a unique docid.";
						}
					}

				}

				//Only validate in the non-Add Mode if personal folders are being used
				else if (Application["PersonalFolderColumn"].ToString() != "personal_folders")
				{
					CoreDatabase dataObj = new CoreDatabase (caseInfo);
					docIDColumn = dataObj.GetBegDocColumn();
                    id = GetDocIDFieldValue(fldname, fldval, docIDColumn);

					if (!string.IsNullOrEmpty(id))
					{
                        string query = docIDColumn + "=\"" + id.Replace("\"", string.Empty) + "\"";

						QueryParameters queryParameters = new QueryParameters(query);
						dataObj.Query(queryParameters);

                        // When editing, a match counts as a duplicate only if its unique id
                        // differs from this form's, so the record being edited is not counted
                        // against itself.
                        if (dataObj.Count() != 0 && 
                            string.Compare(dataObj.GetFieldValue(Convert.ToString(Application["UniqueIDColumn"]), fvfi), this.formUUID.Text, true) != 0)
                        {
                            ErrorLabel.Text = "Cannot have duplicate value for docid. Please enter a unique docid.";
                        }
					}

				}

			}    

			// docIDColumn stays empty when no duplicate check ran.
			Response.Write ("</head><body onload=\"isError('" + docIDColumn + "');\"></body></html>");
		}


		/// <summary>
		/// Finds a DocumentID field with the field name
		/// </summary>
		/// <param name="fieldNames">Array of field names</param>
		/// <param name="fieldValues">Array of field values for the above names</param>
		/// <param name="columnName">Document ID name</param>
		/// <returns>Value that corresponds to the DocumentID</returns>
		private string GetDocIDFieldValue(string[] fieldNames, string[] fieldValues, string columnName)
		{
			string fieldValue = string.Empty;

			if (fieldNames.Length != fieldValues.Length)
			{
				throw new Exception ("Invalid Form Names and Values - the Name count does not match the Value count.");
			}

			//Loop through each field name
			for (int i = 0; i < fieldNames.Length; i++)
			{
				string name = fieldNames[i];
				string val = fieldValues[i];

				//Are the Document ID name and column name the same?
				if (string.Compare (name, columnName, true) == 0)
				{
					fieldValue = val;
					return fieldValue;
				}

			}

			return fieldValue;
		}
	}
}
