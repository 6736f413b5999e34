/*
 * Applies tag edits to documents in the CoreGrid data source and, on the first request, builds
 * hidden text boxes for the case's category fields. On postback Page_Load picks a mark mode and
 * takes one of three paths: a menu edit over the rows listed in RowIds, a menu edit on the single
 * row in RowIds when MarkMode is empty, or a full edit that rewrites Issues, the personal, group
 * and case folder columns and each category field from the posted item lists. Each path ends by
 * writing a small page whose scripts run after loading. The category field names are kept in
 * ViewState so LoadViewState can recreate the same text boxes before posted values are read.
 */
using System;
using VELRONOR;
using SLTMain;
using System.Web;
using System.Web.Security;
using System.Web.UI; 
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Collections.Specialized;
using System.Security;
using System.Threading; 
using System.Xml;

using Midania.BusinessLogic;
using Midania.Session;
using System.Globalization;

namespace Midania.Web.UI
{
	public class TagUpdation : PageBase
	{	
	  
		/// <summary>
		/// Set only on postback, from the data source registered under CoreGrid; every edit goes
		/// through it.
		/// </summary>
		private TypedRecordSetDataSource m_typedDS = null;

		protected System.Web.UI.HtmlControls.HtmlForm TagUpdationForm;
		protected System.Web.UI.WebControls.TextBox DocIds;
		protected System.Web.UI.WebControls.TextBox RowIds;
		protected System.Web.UI.WebControls.TextBox MarkMode;
		protected System.Web.UI.WebControls.TextBox Hierarchy;
		protected System.Web.UI.WebControls.TextBox FromMenu;
		protected System.Web.UI.WebControls.TextBox AddorRemove;
		protected System.Web.UI.WebControls.TextBox startDate;
		protected System.Web.UI.WebControls.TextBox startTime;
		protected System.Web.UI.WebControls.TextBox IssueItems;
		protected System.Web.UI.WebControls.TextBox PersonalItems;
		protected System.Web.UI.WebControls.TextBox GroupItems;
		protected System.Web.UI.WebControls.TextBox CaseItems;
		protected System.Web.UI.WebControls.Panel Categories;

		protected void Page_Load(object sender, System.EventArgs e)
		{
      
			VerifySessionState();

            CaseInformation caseInfo = Session["caseinfo"] as CaseInformation;
            FieldValueFormatInfo formatInfo = new FieldValueFormatInfo(caseInfo);

            if (this.IsPostBack == true)
			{
				CultureInfo culture = CultureFormatProvider.Instance().Culture;

				// The cast gives null when the entry is missing or of another type, and the
				// exception thrown next is outside any try, so it is not passed to Error.Send.
				m_typedDS = GetDataSourceFromMap("CoreGrid") as TypedRecordSetDataSource;
				if (m_typedDS == null )
				{
					throw new Exception("Invalid Data Source.");
				}

				IMarkSet markSet = null;

				MarkModeEnum mm;

				// Any text other than the three names, including empty text, falls back to marked
				// rows.
				switch ( MarkMode.Text )
				{
					case "Marked"	:	  mm = MarkModeEnum.MM_Marked; break;
					case "All"		:	  mm = MarkModeEnum.MM_All; break;
					case "UnMarked" :	  mm = MarkModeEnum.MM_Unmarked; break;
					default			:	  mm = MarkModeEnum.MM_Marked; break;
				}

			// Menu edits that carry a mark mode take this path; everything else reaches the
			// single-row branch below.
			if (FromMenu.Text == "True" && MarkMode.Text != "")
			{
				try
				{
					string rowIds = RowIds.Text;

					// RowIds holds semicolon-separated row numbers, so 3;8 gives {3, 8}; when it
					// is empty, markSet stays null and is passed to the edit calls that way.
					if ( rowIds.Length > 0 )
					{						
						string[] rowIdsStrings = rowIds.Split(';');  
						int len = rowIdsStrings.Length; // don't call inside loop
						int[] rowIdsIntArray = new int[len];
						int iterator;

						for ( iterator = 0; iterator < len; ++iterator )
						{
							rowIdsIntArray[iterator] = Convert.ToInt32(rowIdsStrings[iterator], culture);
						}
						string markSetInfo;
						markSet = m_typedDS.GetMarkSet( rowIdsIntArray, out markSetInfo);
					}

					StringCollection sCollection = new StringCollection();
					string h = Hierarchy.Text;
					// Hierarchy is split at the first hyphen into field name and value, so
					// Status-Open edits field Status with value Open; text without a hyphen makes
					// Substring throw, and the catch below reports it.
					int index = h.IndexOf('-');
					string fieldName =  h.Substring(0,index);
					sCollection.Add(h.Substring(index+1));
				
					// Multi-entry fields get the value added to or removed from their list; other
					// fields are overwritten.
					if ( m_typedDS.GetFieldType(fieldName) == FieldTypeEnum.SEFT_MultiEntry)
					{
						if (AddorRemove.Text == "Add")
						{
							m_typedDS.AddMultiEntries(sCollection, fieldName, mm, ref markSet); 
						}
						else if (AddorRemove.Text == "Remove")
						{
							m_typedDS.RemoveMultiEntries(sCollection, fieldName, mm, ref markSet); 
						}
					}
					else
					{
						// Removing from a single-entry field clears it only when the field is not
						// mandatory; for a mandatory field Remove does nothing.
						bool isMandatory = m_typedDS.IsMandatory(fieldName);
						if (AddorRemove.Text == "Add")
						{							
							m_typedDS.EditSingleEntries(sCollection[0], fieldName, mm, ref markSet);
						}
						else if (AddorRemove.Text == "Remove" && !isMandatory)
						{						
							m_typedDS.EditSingleEntries(string.Empty, fieldName, mm, ref markSet);
						}
					}
					
					// The emptiness check keeps Substring from getting a length of -1; for example
					// 12;15; is shown as 12;15.
					if (m_typedDS.docIdCollection != null && m_typedDS.docIdCollection != "")
					{
						DocIds.Text = m_typedDS.docIdCollection;
						DocIds.Text = DocIds.Text.Substring(0 , DocIds.Text.Length - 1);  // to remove the last ";" <semi-colon>
					}

					Response.Write("<html><head>");
					Response.Write("<script language=\"javascript\" src=\"js/grid.js\" type=\"text/javascript\"></script>");
					Response.Write("<script language=\"javascript\" src=\"js/common.js\" type=\"text/javascript\"></script>");
					// Only this path also reloads the grid on the client, through
					// ReloadGridFromTagView for CoreGrid.
					Response.Write("</head><body onload=\"ReloadGridFromTagView('CoreGrid');WriteToLogFile();\"></body></html>");
				}
				catch(System.Threading.ThreadAbortException){}
				catch(Exception ex)
				{
					Error error = new Error(ex);
					error.Send(Response, Session);
				}
			}
			else
			{
				// This path edits one row, so RowIds must hold a single whole number; it is parsed
				// without the culture used above, and no try wraps this branch, so errors here are
				// not sent through Error.Send.
				int[] rowIdsIntArray = new int [1];
				rowIdsIntArray[0] = Convert.ToInt32(RowIds.Text);
				string markSetInfo;
				markSet = m_typedDS.GetMarkSet(rowIdsIntArray, out markSetInfo);
				// FromMenu is True here only when MarkMode was empty, so the mark mode is the
				// default marked set.
				if (FromMenu.Text == "True" )
				{
					StringCollection sCollection = new StringCollection();
					string h = Hierarchy.Text;
					int index = h.IndexOf('-');
					string fieldName =  h.Substring(0,index);
					sCollection.Add(h.Substring(index+1));
				
					if ( m_typedDS.GetFieldType(fieldName) == FieldTypeEnum.SEFT_MultiEntry)
					{
						if (AddorRemove.Text == "Add")
						{
							m_typedDS.AddMultiEntries(sCollection, fieldName, mm, ref markSet); 
						}
						else if (AddorRemove.Text == "Remove")
						{
							m_typedDS.RemoveMultiEntries(sCollection, fieldName, mm, ref markSet); 
						}
					}
					else
					{
						bool isMandatory = m_typedDS.IsMandatory(fieldName);
						if (AddorRemove.Text == "Add")
						{
							
							m_typedDS.EditSingleEntries(sCollection[0], fieldName, mm, ref markSet);
						}
						else if (AddorRemove.Text == "Remove" && !isMandatory)
						{
						
							m_typedDS.EditSingleEntries(string.Empty, fieldName, mm, ref markSet);
						}
					}

					if (m_typedDS.docIdCollection != null && m_typedDS.docIdCollection != "")
					{
						DocIds.Text = m_typedDS.docIdCollection;
						DocIds.Text = DocIds.Text.Substring(0 , DocIds.Text.Length - 1);  // to remove the last ";" <semi-colon>
					}

					Response.Write("<html><head>");
					Response.Write("<script language=\"javascript\" src=\"js/grid.js\" type=\"text/javascript\"></script>");
					Response.Write("<script language=\"javascript\" src=\"js/common.js\" type=\"text/javascript\"></script>");
					Response.Write("</head><body onload=\"WriteToLogFile();\"></body></html>");
				}
				else
				{
					// The posted lists look like <Item>A</Item><Item>B</Item>; splitting on <Item>
					// drops empty pieces and removing </Item> leaves A and B.
					StringCollection sCollection = new StringCollection();
					string[] itemsArray = IssueItems.Text.Split(new string [] {"<Item>"},StringSplitOptions.RemoveEmptyEntries);
					int leng = itemsArray.Length;
					for (int i =0; i< leng; ++i)
					{
						if (itemsArray[i].Length != 0)
						{
							itemsArray[i] = itemsArray[i].Replace("</Item>","");
							sCollection.Add(itemsArray[i]);
						}
					}
					// EditMultiEntries runs for each of the four columns even when its list is
					// empty.
					m_typedDS.EditMultiEntries(sCollection,"Issues",mm, ref markSet);
					
					sCollection.Clear();
					itemsArray = PersonalItems.Text.Split(new string [] {"<Item>"},StringSplitOptions.RemoveEmptyEntries);
					leng = itemsArray.Length;
					for (int i =0; i< leng; ++i)
					{
						if (itemsArray[i].Length != 0)
						{
							itemsArray[i] = itemsArray[i].Replace("</Item>","");
							sCollection.Add(itemsArray[i]);
						}
					}
					// The personal, group and case column names come from application state, and
					// each must be set there or ToString throws on null.
					m_typedDS.EditMultiEntries(sCollection,Application["PersonalFolderColumn"].ToString(),mm, ref markSet);
					
					sCollection.Clear();
					itemsArray = GroupItems.Text.Split(new string [] {"<Item>"},StringSplitOptions.RemoveEmptyEntries);
					leng = itemsArray.Length;
					for (int i =0; i< leng; ++i)
					{
						if (itemsArray[i].Length != 0)
						{
							itemsArray[i] = itemsArray[i].Replace("</Item>","");
							sCollection.Add(itemsArray[i]);
						}
					}
					m_typedDS.EditMultiEntries(sCollection,Application["GroupFolderColumn"].ToString(),mm, ref markSet);
					
					sCollection.Clear();
					itemsArray = CaseItems.Text.Split(new string [] {"<Item>"},StringSplitOptions.RemoveEmptyEntries);
					leng = itemsArray.Length;
					for (int i =0; i< leng; ++i)
					{
						if (itemsArray[i].Length != 0)
						{
							itemsArray[i] = itemsArray[i].Replace("</Item>","");
							sCollection.Add(itemsArray[i]);
						}
					}
					m_typedDS.EditMultiEntries(sCollection,Application["CaseFolderColumn"].ToString(),mm, ref markSet);
					
					// Every child of Categories is cast to TextBox; these are the boxes recreated
					// in LoadViewState, one per category field.
					foreach ( TextBox control in Categories.Controls)
					{
						sCollection.Clear();
						itemsArray = control.Text.Split(new string [] {"<Item>"},StringSplitOptions.RemoveEmptyEntries);
						leng = itemsArray.Length;
						for (int i =0; i< leng; ++i)
						{
							if (itemsArray[i].Length != 0)
							{
								itemsArray[i] = itemsArray[i].Replace("</Item>","");
								sCollection.Add(itemsArray[i]);
							}
						}
						// Each box's ID is the field name, and that field's type decides between
						// multi-entry and single-entry handling.
						if ( m_typedDS.GetFieldType(control.ID) == FieldTypeEnum.SEFT_MultiEntry)
						{
							m_typedDS.EditMultiEntries(sCollection,control.ID,mm, ref markSet);
						}
						else
						{
							bool isMandatory = m_typedDS.IsMandatory(control.ID);
							string curString = string.Empty;
							if (sCollection.Count != 0)
								curString = sCollection[0];
							
							// A non-empty first item sets a single-entry field and any further
							// items are ignored; an empty list clears it unless the field is
							// mandatory, in which case it is left as it is.
							if (curString != string.Empty)
								m_typedDS.EditSingleEntries(curString, control.ID, mm, ref markSet);
							if (curString == string.Empty && !isMandatory)
								m_typedDS.EditSingleEntries(string.Empty, control.ID, mm, ref markSet);
						}
					}

					Response.Write("<html><head>");
					Response.Write("<script language=\"javascript\" src=\"js/grid.js\" type=\"text/javascript\"></script>");
					Response.Write("<script language=\"javascript\" src=\"js/common.js\" type=\"text/javascript\"></script>");
					Response.Write("</head><body onload=\"WriteToLogFile();\"></body></html>");						
				}
			}
				
			
			}
			else
			{
				// First request: reads the tagging XML for the case and looks for the Div whose
				// first attribute has Categories as its inner text.
				XmlDocument doc = new XmlDocument();
				Midania.BusinessLogic.CaseTree caseTree = new Midania.BusinessLogic.CaseTree(Application);
				doc = caseTree.TaggingXMLForTagView(caseInfo, Session);
				XmlNodeList nodeList = doc.SelectNodes("Tagging/Div");
				string FieldsList = "";
				foreach(System.Xml.XmlNode node in nodeList)
				{
					int i = 0;
					int j = 0;
					XmlAttributeCollection attrCollection = node.Attributes;
					string attrStr = attrCollection[0].Value;
					// For an attribute value such as <b>Categories</b>, the text between the first
					// > and the last < is Categories.
					i = attrStr.IndexOf('>');
					j = attrStr.LastIndexOf('<');
					attrStr = attrStr.Substring(i+1,(j-i)-1);

					if (attrStr == "Categories")
					{
						foreach (System.Xml.XmlNode catNode in node)
						{
							XmlAttributeCollection attrCol = catNode.Attributes;
							string colName = attrCol["Title"].Value;
							i = colName.IndexOf('>');
							j = colName.LastIndexOf('<');
							TextBox textBox = new TextBox();
							// Each category becomes a hidden text box whose ID is the title's
							// inner text, and the name is appended to FieldsList as
							// <Field>name</Field>.
							textBox.ID = colName.Substring(i+1,(j-i)-1);
							textBox.Style["cssClass"] = "hide";
							this.Page.FindControl("Categories").Controls.Add(textBox);
							FieldsList = FieldsList + "<Field>" + colName.Substring(i+1,(j-i)-1) + "</Field>";
						}
						// Only the first Categories Div is used.
						break;
					}					
				}
				// The field list must be saved here, because LoadViewState reads FieldList on
				// every postback to rebuild these boxes.
				this.ViewState.Add("FieldList",FieldsList);

			} 
		}
		/// <summary>
		/// Runs before Page_Load on postback; recreating the category text boxes with the same IDs
		/// here lets their posted text be restored before the full-edit path reads
		/// Categories.Controls. It expects FieldList to have been saved on the first request.
		/// </summary>
		protected override void LoadViewState( object savedState )
		{
			base.LoadViewState(savedState);
			string Fields = this.ViewState["FieldList"].ToString();
			// Splitting on <Field> and removing </Field> turns <Field>A</Field><Field>B</Field>
			// into A and B; empty names are skipped.
			string[] FieldsArray = Fields.Split(new string [] {"<Field>"},StringSplitOptions.RemoveEmptyEntries);
			foreach (string cat in FieldsArray)
			{
				string colname = cat.Replace("</Field>", "");
				if (colname != "")
				{
					TextBox textBox = new TextBox();
					textBox.ID = colname;
					textBox.Style["cssClass"] = "hide"; 
					this.Page.FindControl("Categories").Controls.Add(textBox);
				}

			}

		}



	}
}
