/*
 * Validates one edited grid row posted back from the browser and, when every value passes, either
 * hands the row back to client script or saves it on the server. Page_Load splits the hidden
 * fields into the fieldNames list and the fieldValues array, checks required fields and per-type
 * formats, and collects messages in ErrorLabel through AppendErrorMessage and
 * ErrorMessageforMandatoryField. Whether the row goes on is decided only by ErrorLabel still being
 * empty after the loop. SaveEditedRows reads the same fieldNames and fieldValues fields, so it can
 * only run after Page_Load has filled them.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Midania.BusinessLogic;
using IDataSource = Midania.BusinessLogic.IDataSource;

namespace Midania.Web.UI
{
	/// <summary>
	/// Summary description for ColumnEditValidation.
	/// </summary>
	public class ColumnEditValidation : Midania.Web.UI.PageBase
	{
		protected System.Web.UI.HtmlControls.HtmlInputText gridEditColumnDataType;
		protected System.Web.UI.WebControls.Label ErrorLabel;
		protected System.Web.UI.HtmlControls.HtmlTextArea gridEditColumnValues;
		protected System.Web.UI.WebControls.TextBox errorFieldNames;
		protected System.Web.UI.HtmlControls.HtmlInputText gridEditColumnFieldName;
		protected System.Web.UI.HtmlControls.HtmlInputText currentRow;
		protected System.Web.UI.HtmlControls.HtmlInputText mandatoryFld;
		protected System.Web.UI.HtmlControls.HtmlInputHidden queryStringToSaveEditGrid;
		protected System.Web.UI.HtmlControls.HtmlInputHidden gridEditValidation;
		protected System.Web.UI.HtmlControls.HtmlInputHidden rowInfo;
		/// <summary>
		/// Field names in posted order; index i lines up with fieldValues[i] and with the type list
		/// built in Page_Load.
		/// </summary>
		private System.Collections.ArrayList fieldNames = new System.Collections.ArrayList();
		protected System.Web.UI.HtmlControls.HtmlInputHidden gridSaveAutoWithoutPrompt;
		protected System.Web.UI.HtmlControls.HtmlInputHidden gridEndEditWithoutSave;
		/// <summary>
		/// SaveEditedRows rewrites multi-line entries of this array in place before saving.
		/// </summary>
		private string[] fieldValues;
		/// <summary>
		/// Names of required fields, compared with field names after ToUpper on both; stays null
		/// when mandatoryFld is empty.
		/// </summary>
		private string[] mandatoryFlds;
	
		protected void Page_Load(object sender, System.EventArgs e)
		{
			string DBcollection_id = Request.QueryString.Get("DBCollectionId");
			string tableName = Request.QueryString.Get("tableName");

			string dsType = GetDataSourceType(); 
			ErrorLabel.Text = "";
			// Nothing is validated unless the type description was posted; otherwise the request
			// only clears ErrorLabel.
			if(gridEditColumnDataType.Value != "")
			{
				// Entries have the form "name:type", each followed by '/', so Split leaves an
				// empty last element that the loop stops before. For example,
				// "Amount:SEFT_Currency/Start:SEFT_Date/" splits into three parts and yields two
				// fields. An entry without ':' makes firstSplit[1] throw.
				string[] fieldNameandType = gridEditColumnDataType.Value.Split('/'); 
				ArrayList fieldType = new ArrayList();
				for (int i = 0 ; i < ( fieldNameandType.Length - 1 ) ; i++)
				{
					string[] firstSplit = fieldNameandType[i].Split(':');
					fieldNames.Add(firstSplit[0]);
					fieldType.Add(firstSplit[1]);
				}
				
				// Drops the trailing separator character before splitting on 'þ', so the value
				// count can match the field count; an empty string makes Substring throw.
				gridEditColumnValues.Value = gridEditColumnValues.Value.Substring(0, gridEditColumnValues.Value.Length - 1);
				fieldValues = gridEditColumnValues.Value.Split('þ');

				string[] mandatoryflds;
				int len = 0 ;
				if (mandatoryFld.Value != "")
				{
					// Same trailing-character trim for the comma-separated required-field list;
					// len stays 0 when none were posted, which skips the required check.
					mandatoryFld.Value = mandatoryFld.Value.Substring(0, mandatoryFld.Value.Length - 1);
					mandatoryflds = mandatoryFld.Value.Split(',');
					len = mandatoryflds.Length ;
					mandatoryFlds= mandatoryFld.Value.Split(',');
				}

				bool success = true;
				int maxFields = fieldNames.Count;
				// Error.Send reports a mismatch between the name count and the value count.
				if (maxFields != fieldValues.Length)
				{
					Error error = new Error("Invalid Form Names and Values - the Name count does not match the Value count.");
					error.Send(Response, Session);
				}

				// This data source is read only for SEFT_FixedLengthText, to get the field's
				// defined size.
				TypedRecordSetDataSource dataSet = GetDataSourceFromMap("CoreGrid") as TypedRecordSetDataSource;

				for (int i = 0; i < maxFields  ; i++)
				{
					String fieldName = fieldNames[i].ToString();
					String value = fieldValues[i].Trim();

					// An empty value in a required field adds a "required field" message; break
					// ends only the search through the required list, so the type check below
					// still runs on the empty value.
					if (len != 0)
					{
						for (int j = 0; j < len ; j++)
						{
							string strMadatoryField = mandatoryFlds[j].ToString();
							if(strMadatoryField.ToUpper() == fieldName.ToUpper())
							{
								if (value == "")
								{
									ErrorMessageforMandatoryField(fieldName);
									success = false;
									break;
								}
							}
						}
					}
					String type = fieldType[i].ToString();
					//switch upon the data type
					switch (type)
					{
						case "SEFT_Date":
							if (IsDateValid(value) == false)
							{
								this.AppendErrorMessage("Date", fieldName, value);
								success = false;
							}
							break;

						case "SEFT_Time":
							if (IsTimeValid(value) == false)
							{
								this.AppendErrorMessage("Time", fieldName, value);
								success = false;
							}
							break;

						case "SEFT_Currency":
							// Currency is checked on the untrimmed value, while the message shows
							// the trimmed one.
							if (IsCurrencyValid(fieldValues[i]) == false)
							{
								this.AppendErrorMessage("Currency", fieldName, value);
								success = false;
							}
							break;

						case "SEFT_Double":
							if (IsDoubleValid(value) == false)
							{
								this.AppendErrorMessage("Double", fieldName, value);
								success = false;
							}
							break;

						//Int32 us between -2147483648 to 2147483647
						case "SEFT_Int32":
							if (IsIntegerValid(value) == false)
							{
								this.AppendErrorMessage("Integer", fieldName, value);
								// The digit hint appears only for values longer than 10
								// characters, counting a sign, so "-1234567890" gets it.
								if (value.Length > 10)
									ErrorLabel.Text += "<br>Integer takes up to 10 digits.";
								success = false;
							}
							break;

						//value range -21474836.48 to 21474836.47...so 7 decimal digits
						case "SEFT_Real":
							if (IsRealValid(value) == false)
							{
								this.AppendErrorMessage("Real", fieldName, value);
								if (value.Length > 8)
									ErrorLabel.Text += "<br>Real takes up to 8 digits.";
								success = false;
							}
							break;

						case "SEFT_FixedLengthText":
							// Fails when the trimmed value is longer than the defined size; the
							// empty data type gives a message reading "Invalid  value for ...".
							int fieldSize = dataSet.GetFieldDefinedSize(fieldName);
							if (value.Length > fieldSize)
							{
							    AppendErrorMessage("", fieldName, value);
							    success = false;
							}
							break;


						default:
							break;
					}
				}

				// Any message added by either helper keeps ErrorLabel non-empty and blocks both
				// the client hand-off and the save.
				if (ErrorLabel.Text == "")
				{
					// rowInfo is expected to hold two parts joined by ':'; both go to the client
					// functions, so a value without ':' makes ss[1] throw.
					String[] ss = rowInfo.Value.Split(':');

					// The row goes back to ValidateColumnGrid instead of being saved here when
					// auto-save without prompt is not "1" or end-edit-without-save is "1",
					// provided gridEditValidation is not "0".
					if((gridSaveAutoWithoutPrompt.Value != "1")||(gridEndEditWithoutSave.Value == "1"))
					{
						if (gridEditValidation.Value != "0")
						{
							gridEditValidation.Value = "1";
							
							if(gridEditColumnValues.Value.Contains("\r\n") || 
								gridEditColumnValues.Value.Contains("'") || 
								gridEditColumnValues.Value.Contains("\\"))
							{
								// Line breaks become the literal text "/r/n" and apostrophes
								// become '|' before JavaScript encoding; the encoded values are
								// then placed in the script without a second encoding.
								gridEditColumnValues.Value = gridEditColumnValues.Value.Replace("\r\n","/r/n");
								gridEditColumnValues.Value = gridEditColumnValues.Value.Replace("'","|");
							}
							gridEditColumnValues.Value = HttpUtility.JavaScriptStringEncode(gridEditColumnValues.Value);

							this.Page.ClientScript.RegisterClientScriptBlock(
								this.GetType(),"Validation","ValidateColumnGrid('"   
								+HttpUtility.JavaScriptStringEncode(ss[0]) +"','"+HttpUtility.JavaScriptStringEncode(ss[1])
								+"','"+ HttpUtility.JavaScriptStringEncode(gridEditValidation.Value) +"','"+ 
								HttpUtility.JavaScriptStringEncode(gridEditColumnFieldName.Value) +"','"+ 
								gridEditColumnValues.Value + "','"+ 
								HttpUtility.JavaScriptStringEncode(queryStringToSaveEditGrid.Value) +"');",true);
							return;
						}

					}

					// Server-side path: save the row, then ask gridEditMoveFocus to move focus
					// using the same two rowInfo parts.
					gridEditValidation.Value = "1";
					SaveEditedRows();
					this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(),"MoveFocus","gridEditMoveFocus('" +HttpUtility.JavaScriptStringEncode(ss[0]) +"','"+HttpUtility.JavaScriptStringEncode(ss[1])+"');",true);
				}
				//if one of the values were invalid
				else
				{
					// "-1" marks failed validation for the client, and isError() runs when the
					// written body loads.
					gridEditValidation.Value = "-1";
					Response.Write("</head><body onload=\"isError();\"></body></html>");
				}
			}
		}

		/// <summary>
		/// Saves the validated row by rebuilding the data source from queryStringToSaveEditGrid and
		/// passing fieldNames and fieldValues to EditForm.SaveEditForm. A multi-line value becomes
		/// one &lt;Item&gt; element per non-empty line, each trimmed and with &amp;, &lt;, &gt;, '
		/// and " turned into entities. For example, "a &amp; b\r\nc" becomes "&lt;Item&gt;a
		/// &amp;amp; b&lt;/Item&gt;&lt;Item&gt;c&lt;/Item&gt;". Values without "\r\n" are saved
		/// unchanged.
		/// </summary>
		private void SaveEditedRows()
		{
			string toBeSaved = "";
                               
               
			for (int i = 0 ; i < fieldValues.Length ; i++)
			{
				toBeSaved = "";
				if (fieldValues[i].Contains("\r\n"))
				{
					String[] individualString = fieldValues[i].Split(new string[]{"\r\n"}, StringSplitOptions.RemoveEmptyEntries);
					for(int j = 0 ; j < individualString.Length ; j ++)
					{
						char s = '"';
						string str;
						str = s.ToString();

						string strTemp = individualString[j].Trim();
						if(strTemp.Contains("&") ||
							strTemp.Contains(">") ||
							strTemp.Contains("<") ||
							strTemp.Contains("'") ||
							strTemp.Contains(str)
							)
						{
							//Replacing all the meta characters with their html code
							string strTempWith1 = strTemp.Replace("&","&amp;");
							// '&' is replaced first so the ampersands of the later entities are
							// not encoded again.
							string strTempWith2 = strTempWith1.Replace("<","&lt;");
							string strTempWith3 = strTempWith2.Replace(">", "&gt;");
							string strTempWith4 = strTempWith3.Replace("'","&apos;");
							string strTempWith5 = strTempWith4.Replace(str, "&quot;");
							strTemp = strTempWith5;
						}
						toBeSaved = toBeSaved + "<Item>" + strTemp + "</Item>";
					}
					fieldValues[i] = toBeSaved;
				}

				

			}
				//Store the information before entering the method for 
				//Save edited grid.
				String[] QueryStrng = queryStringToSaveEditGrid.Value.Split('þ');
				//If "cleared" is requested... use the last true at true
				bool cleared = false;
				// The save string is split on 'þ' into at least eight parts: [0] to [3] go to
				// GetDataSource, [4] picks the sort order, [6] is passed by reference and [7]
				// equal to "true" sets cleared.
				if (QueryStrng[7] == "true")
				{
					cleared = true;
				}

				string userName = User.Identity.Name;
				
				//Only if the grid is empty does this parameter matter.  In any case, do not use the query
				//structure here.  
				


				bool appendedWC = false;
                IDataSource dSource;
                // Any value other than "sortAscending" gives descending order.
                if (QueryStrng[4] == "sortAscending")
                {
					 dSource = GetDataSource(ref QueryStrng[0], QueryStrng[1], QueryStrng[2], QueryStrng[3],
                          QueryParameters.DataSourceSortOrder.sortAscending, currentRow.Value, ref QueryStrng[6], cleared);
                }
                else
                {
					 dSource = GetDataSource(ref QueryStrng[0], QueryStrng[1], QueryStrng[2], QueryStrng[3],
                          QueryParameters.DataSourceSortOrder.sortDescending, currentRow.Value, ref QueryStrng[6], cleared);
                }

				// Moves to the row number posted in currentRow before saving; a non-numeric value
				// makes int.Parse throw.
				dSource.Move(int.Parse(currentRow.Value));

				EditForm editForm = new EditForm();
				// Convert the ArrayList to a string[] (string array).
				string[] fieldNamesArray = (String[])fieldNames.ToArray(typeof(string));
				// fieldNames becomes a string[] parallel to fieldValues; gridEditValidation is
				// cleared once the save returns.
				editForm.SaveEditForm(dSource, fieldNamesArray, fieldValues, userName, appendedWC, false, false);
            gridEditValidation.Value = "";
        }

		/// <summary>
		/// Adds an HTML-encoded message to ErrorLabel, separated from earlier ones by &lt;br&gt;,
		/// and appends the field name plus 'þ' to errorFieldNames for client feedback. For example,
		/// ("Date", "Start", "31/02") adds: Invalid Date value for "Start": 31/02.
		/// </summary>
		private string AppendErrorMessage(string dataType, string fieldName, string theValue)
		{
			//Create the error label's text
			String fullErrorMessage = "Invalid " + dataType + " value for \"" + HttpUtility.HtmlEncode(fieldName) + "\": " + HttpUtility.HtmlEncode(theValue);

			//If an error has already occured, start the next on a new line
			if (ErrorLabel.Text.Length > 0)
				ErrorLabel.Text += "<br>";
		
			ErrorLabel.Text += fullErrorMessage;

			//Append the field with the faulty input to a list of faulty fields
			//This will be used by the stylist to provide some client side feedback.
			errorFieldNames.Text += fieldName + "þ";

			return fullErrorMessage;
		}

		/// <summary>
		/// Unlike AppendErrorMessage, the field name is not HTML-encoded here and nothing is added
		/// to errorFieldNames.
		/// </summary>
		private string ErrorMessageforMandatoryField(string fieldName)
		{
			//Create the error label's text
			String fullErrorMessage =  fieldName + " is a required field.";

			//If an error has already occured, start the next on a new line
			if (ErrorLabel.Text.Length > 0)
				ErrorLabel.Text += "<br>";
		
			ErrorLabel.Text += fullErrorMessage;
			return fullErrorMessage;

		}
	
	}
}
