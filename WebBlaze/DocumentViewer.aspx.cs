using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml;
using System.Xml.Xsl;
using System.Globalization;
using Midania.BusinessLogic;
using IDataSource = Midania.BusinessLogic.IDataSource;

/// <summary>
/// Provides structures, such as classes, that have defined behaviors that the 
/// Web Blaze application is based upon.
/// </summary>
namespace Midania.Web.UI
{
    /// <summary>
    /// Provides the means to launch various document types in a floating window.
    /// </summary>
	public class DocumentViewer : Midania.Web.UI.PageBase
	{
		protected System.Web.UI.WebControls.TextBox isDocked;
		protected System.Web.UI.WebControls.TextBox edocExist;
		protected System.Web.UI.WebControls.TextBox documentViewerWidth;
		protected System.Web.UI.WebControls.TextBox documentViewerHeight;
		protected System.Web.UI.WebControls.TextBox documentViewerX;
		protected System.Web.UI.WebControls.TextBox documentViewerY;
		protected System.Web.UI.WebControls.TextBox dsType;
		protected System.Web.UI.WebControls.TextBox position;
		protected System.Web.UI.WebControls.TextBox origin;
		protected System.Web.UI.WebControls.TextBox whatFormat;
		protected System.Web.UI.WebControls.TextBox direction;
		protected System.Web.UI.WebControls.TextBox count;
		protected System.Web.UI.WebControls.TextBox parentIdCollection;
		protected System.Web.UI.WebControls.TextBox childIdsCollection;
		protected System.Web.UI.WebControls.TextBox siblingIdsCollection;
		protected System.Web.UI.WebControls.TextBox UniqueKey;
		protected System.Web.UI.WebControls.TextBox previousEDocAbsPos;
		protected System.Web.UI.WebControls.TextBox nextEDocAbsPos;
		protected System.Web.UI.WebControls.TextBox eDocViewTitle;
		protected System.Web.UI.WebControls.TextBox filePath;

	

		#region Web Form Designer generated code
		/// <summary>
		/// Raises the Init event.
		/// </summary>
		/// <param name="e">The event data.</param>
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
		}
		#endregion

		#region Page_Load

		/// <summary>
		/// Raises the Page_Load event.
		/// </summary>
		/// <param name="sender"> The event sender. </param>
		/// <param name="e"> The event data. </param>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				if(IsPostBack)
				{
					// In some instances the user may have repositioned the
					// document viewer, we need to save its last position so it can
					// be reloaded when needed.
					SaveFloatingView();
				}
				else
				{
					string uniqueKey = Request.QueryString.Get("UniqueKey");
					string format = Request.QueryString.Get("whatFormat");
					string dataSourceType = Request.QueryString.Get("dsType");
					string indexItem = Request.QueryString.Get("Position");

					dsType.Text = dataSourceType;
					position.Text = indexItem;
					whatFormat.Text = format;
					UniqueKey.Text = uniqueKey;

					if(format.Equals("native"))
					{
						CultureInfo culture = CultureFormatProvider.Instance().Culture;

                        SLTMain.CaseInformation caseInfo = (Session["caseinfo"] as SLTMain.CaseInformation);
						string databaseType = GetDataSourceType();
						IDataSource dataSource = GetDataSourceFromMap(databaseType);
						if (dataSource == null)
						{
							string collectionName = "core";

							QueryParameters.DataSourceSortOrder sort = QueryParameters.DataSourceSortOrder.sortAscending;
							dataSource = GetDataSource(ref collectionName, string.Empty, string.Empty, string.Empty, sort, string.Empty, ref dataSourceType, true);
						}

						TypedRecordSetDataSource dataSet = dataSource as TypedRecordSetDataSource;
						if(dataSet == null)
						{
							throw new Exception("Invalid Data Source.");
						}

						int index = int.Parse(indexItem, culture);
						if(index > 0)
						{
							if(dataSet.Move(index))
							{
								if(!dataSet.BOF() && !dataSet.EOF())
								{
									string colName = dataSet.GetBegDocColumn();
									uniqueKey = dataSet.GetFieldValue(colName, new FieldValueFormatInfo(caseInfo));
								}
								else if (dataSet.BOF())
								{
									dataSet.MoveFirst();
								}
								else if (dataSet.EOF())
								{
									dataSet.MoveLast();
								}

							}
						}
						else			 
						{
							// fisrt repopulate the data set using all the rows (without the query structure parameters)
							IDataSource tempDs = new CoreDatabase(caseInfo);
							if(tempDs == null)
							{
								throw new Exception("Invalid Data Source.");
							}
							string tableName = dataSource.TableName;
							tempDs.TableName = tableName;

							dataSet = tempDs as TypedRecordSetDataSource;
							if(dataSet == null)
							{
								throw new Exception("Invalid Data Source.");
							}

							if(uniqueKey == null || uniqueKey.Length == 0 )
							{
								// error
								WebBlazeException wbException = new WebBlazeException("Cannot retrieve electronic document without a valid Document ID.", true);
								throw wbException;
							}

							QueryParameters queryparams = dataSet.GetBegDocColumn() + " EQ \"" + uniqueKey.Replace("\"", "^\"") + "\" AND #LIMIT EQ 1"; 

							if (dataSet.Query(queryparams))
							{
									dataSet.MoveLast();
									dataSet.MoveFirst();

									if (dataSet.Count() != 1)
									{
										// Application Exception.
										return;
									}
			        
							}

						}

						string mediaType = string.Empty;
						if (dataSet.HasEDoc())
						{
							mediaType = dataSet.GetMediaValue();
							origin.Text = mediaType;
							count.Text = dataSet.Count().ToString(culture);
							VELRONOR.IEFile iFile = dataSet.GetEDocForRow() as VELRONOR.IEFile;
							if (iFile != null)
							{
								filePath.Text = iFile.FilePath;
							}
							//This data source has an Edoc to display
							this.GetFamilyRecord(dataSet, caseInfo, dataSource);
						}
						else
						{
							mediaType = "<No eDoc>";
							edocExist.Text = "false";
						}
                        
						// Find next Previous and Next EDocs from Current
                        previousEDocAbsPos.Text = dataSet.FindPreviousRecordWithEDoc().ToString(culture);
                        nextEDocAbsPos.Text = dataSet.FindNextRecordWithEDoc().ToString(culture);

						int totalCount = dataSet.Count();
						string totalrows;
 
						if (totalCount ==  -1)
						{
							totalrows = "#";
						}
						else
                        { 
							if (dataSet.IsCountApproximate())
							{
								totalrows = "~";
							}
							else
                            {
								totalrows = string.Empty;
							}

                            totalrows = totalrows + totalCount.ToString("#,#", culture);
                        }

						// can we get the selected record #
                        string row = (dataSet.Position()).ToString("#,#", culture);
                        string etitle = string.Format(culture, "{0} - {1} (Summary {2} of {3})", mediaType, uniqueKey, row, totalrows);

						eDocViewTitle.Text = etitle;

					}
				}
			}
			catch (System.Threading.ThreadAbortException)
			{
				// Do nothing... I'm serious.
			}
			catch (Exception err)
			{
				Error error = new Error(err);
				error.Send(Response, Session);
			}
		}
		#endregion
        
		#region GetToolbar
		/// <summary>
		/// The edoc viewer has a toolbar separate from the doc manager.
		/// </summary>
		/// <param name="targetType"></param>
		/// <returns></returns>
		public override XmlDocument GetToolbar(string targetType)
		{
			XmlDocument doc = base.GetToolbar(targetType);
			AddToolbarElement(doc, ToolbarEdoc, targetType);

			return doc;
		}
		#endregion

		#region SaveFloatingView
		/// <summary>
		/// Saves the configuration of where the floating window should 
		/// be placed.  This should only occur when the user moved the floating
		/// window.
		/// </summary>
		private void SaveFloatingView()
		{
			SLTMain.CaseInformation caseInfo = (this.Session["caseinfo"] as SLTMain.CaseInformation);
			SLTMain.ISettings SettingColl = caseInfo.SettingsCase(User.Identity.Name);

			string width = documentViewerWidth.Text;
			string height = documentViewerHeight.Text;
			string x = documentViewerX.Text;
			string y = documentViewerY.Text;

			SettingColl.set_SectionKey("FloatingView", "EdocWidth", width);
			SettingColl.set_SectionKey("FloatingView", "EdocHeight", height);
			SettingColl.set_SectionKey("FloatingView", "EdocX", x);
			SettingColl.set_SectionKey("FloatingView", "EdocY", y);
		}
		#endregion

		#region Get Family Record
		private void GetFamilyRecord(TypedRecordSetDataSource typedDS, SLTMain.CaseInformation caseInfo, IDataSource dataSource)
		{
			//Store the current Parent ID
			string pid = typedDS.GetParentIdValue();
			string childIds = typedDS.GetDocAttachValue();
			string siblingIds = String.Empty;

			//Clear each text box 
			parentIdCollection.Text = String.Empty;
			childIdsCollection.Text = String.Empty;
			siblingIdsCollection.Text = String.Empty;

			//If this has a parent then it may have sibling edocs 
			//Store a string array containing the 'SIBLING' Edocs
			if(pid.Length != 0)
			{
				parentIdCollection.Text = pid;
				//Retrieve the Unique Key of the Parent record
				//This key will be used to retrieve the 
				//record from the database
				IDataSource database = new CoreDatabase(caseInfo);
				if(database == null)
				{
					throw new Exception("Invalid Data Source.");
				}
				string tableName = dataSource.TableName;
				database.TableName = tableName;

				TypedRecordSetDataSource parentDs = database as TypedRecordSetDataSource;
				if(parentDs == null)
				{
					throw new Exception("Invalid Data Source.");
				}

				QueryParameters queryParams = parentDs.GetBegDocColumn() + " EQ " + pid; 
				if (parentDs.Query(queryParams))
				{			        
					string r = parentDs.GetDocAttachValue();
				
					//Only store the collection if there was a valid response 
					if(r.Length != 0)
					{
						string[] sibCollection = FieldTypeFormat.MultiEntryToStringArray(r);

						siblingIds = string.Join("þ", sibCollection);
						siblingIdsCollection.Text = siblingIds;
					}
				}
			}
			//Must be a child edoc
			//Retrieve all the children 
			if(childIds.Length != 0)
			{
				string[] chCollection = FieldTypeFormat.MultiEntryToStringArray(childIds);
				string children = string.Join("þ", chCollection);
				childIdsCollection.Text = children;
			}
		}
		#endregion
	}
}
