namespace Midania.Web.UI 
{
	using System;
	using System.Collections.Specialized;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Diagnostics;
	using System.Web;
	using System.Web.Configuration;
	using System.Web.Security;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.HtmlControls;
	using System.Web.UI.WebControls;
	using System.Text;
	using System.Xml;
	using Midania.BusinessLogic;
	using Midania.Session;
	using System.Globalization;

	using SLTMain;
	using VELRONOR;


	/// <summary>
	/// Renders records of a typed data source into printPreviewGrid. Report style puts one summary
	/// cell per record; any other type gives one grid column per visible field.
	/// </summary>
	public class PrintPreview: PageBase
	{

		protected System.Web.UI.WebControls.TextBox markedCollection;
		protected System.Web.UI.WebControls.DataGrid printPreviewGrid;
		protected System.Web.UI.WebControls.TextBox isPreviewOpen;
		protected System.Web.UI.WebControls.TextBox printSelection;
		protected System.Web.UI.WebControls.TextBox datasourceType;

		private Midania.BusinessLogic.IDataSource m_DataSource;
		private TypedRecordSetDataSource m_TypedDS;

		/// <summary>
		/// Each index stays -1 until drawPrintPreview finds a field carrying the matching
		/// attribute. Since -1 never equals a loop index, an unfound role hides nothing.
		/// </summary>
		int m_ImagingColumn = -1;
		int m_UniqueKeyColumn = -1;
		int m_DocIdColumn = -1;
		int m_CVImgFilesColumn = -1;
		int m_CVDefDirColumn = -1;
		int m_MediaColumn = -1;
		int m_AttachColumn = -1;
		int m_ParentColumn = -1;
		int m_EffectColumn = -1;
		int m_DocIdsColumn = -1;
		int m_DepoIdsColumn = -1;

		MarkModeEnum markMode;
		IMarkSet markSet;

		/// <summary>
		/// A show flag matters only once its index is set. A found column is shown unless its
		/// showColumn value is a number other than 1.
		/// </summary>
		bool m_ShowImagingColumn;
		bool m_ShowUniqueKeyColumn;
		bool m_ShowDocIdColumn;
		bool m_ShowCVImgFilesColumn;
		bool m_ShowCVDefDirColumn;
		bool m_ShowMediaColumn;
		bool m_ShowAttachColumn;
		bool m_ShowParentColumn;
		bool m_ShowEffectColumn;

		//******************************
		//	Page Events:
		//******************************

		protected void Page_Load(Object sender, EventArgs e)
		{
			string printType;
			CaseInformation caseInformation;
			string docId;
			string begDoc;
			string sTagList;

            string sTagArray;
			string[] a;
			int[] docIdsArray;
			int i;
			string sErr;


            VerifySessionState();
			try
			{
				//set up query
				printType = Request.QueryString.Get("type");
				string dsType = string.Empty;
				bool forceCore = false;

				dsType = Request.QueryString.Get("dsType");

				CultureInfo ci = CultureFormatProvider.Instance().Culture;
				// This path queries one record from a new CoreDatabase and draws it. It does not
				// return, so on a postback the block below also runs and draws from the session
				// data source.
				if (dsType == "forceCoreOneRowRecSet")
				{
					forceCore = true;
					datasourceType.Text = forceCore.ToString();

					caseInformation = this.Session["caseinfo"] as CaseInformation;
					m_DataSource = new CoreDatabase(caseInformation);

					checkDataSource();

					docId = Request.QueryString.Get("documentId");
					begDoc = m_TypedDS.GetBegDocColumn();


					QueryParameters qpQuick = null;

					// Filter text has the form "<begDoc column> eq <documentId>". For example,
					// begDoc "BEGDOC" and documentId "100" give "BEGDOC eq 100".
					string whereClauseQuick = begDoc + " eq " + docId;
					string secondarySortOrderQuick = string.Empty;
					QueryParameters.DataSourceSortOrder sortOrderQuick = QueryParameters.DataSourceSortOrder.sortAscending;

					qpQuick = new QueryParameters(whereClauseQuick, secondarySortOrderQuick, sortOrderQuick);
					m_TypedDS.Query(qpQuick);

					drawPrintPreview(printType, ci);

				}


				
				// On a first, non-forced load nothing is drawn. The grid is filled only on
				// postback.
				if(IsPostBack) 
				{
					//initialize the data source of interest
					dsType = this.GetDataSourceType();
					m_DataSource = GetDataSourceFromMap(dsType);
					checkDataSource();


					
					// The user has elected to print only a subset of the markup set.
					sTagList = printSelection.Text;
					// For anything but "all", markedCollection holds semicolon-separated ids, so
					// "12;40;7" gives {12, 40, 7}. An empty entry, such as one from a trailing
					// ";", throws FormatException, which the general handler reports. Empty text
					// leaves markSet null.
					if (sTagList != "all")
					{
						sTagArray = markedCollection.Text;
						if (sTagArray.Length > 0)
						{
							a = sTagArray.Split(';');
							i = a.Length;
							docIdsArray = new int[i];
							for (int j = 0; j < i; j++)
							{
								docIdsArray[j] = System.Convert.ToInt32(a[j], ci);
							}
							markSet = m_TypedDS.GetMarkSet(docIdsArray, out sErr);
						}
					}

					// Switch for mark mode
					switch (sTagList.ToLower(ci))
					{
						case "all":
							markMode = MarkModeEnum.MM_All;
							break;
						case "marked":
							markMode = MarkModeEnum.MM_Marked;
							break;
						case "unmarked":
							markMode = MarkModeEnum.MM_Unmarked;
							break;
					}

					//call the routine based on the view type [Report or Column]
					drawPrintPreview(printType, ci);
				}
			}
			catch(System.Threading.ThreadAbortException)
			{
			}
			catch(Exception ex)
			{
				Error err = new Error(ex);
				err.Send(Response, this.Session);
			}

		}


		/// <summary>
		/// Report style is fields side by side
		/// </summary>
		public void printReportStyle( DataTable dt, 
											int rowNumber, 
											int columnNumber, 
											System.Xml.XmlNode rowsNode, 
											StringCollection columnCollection) 
		{

			int i;
			int j;
			StringBuilder strBuilder;
			DataRow dr;
			System.Xml.XmlNode row;
			System.Xml.XmlNode column;
			int multiValue =0;
			int multiValueLength;
			StringBuilder subStrBuilder;
	

			//construct table here
			dt.Columns.Add("#");
			dt.Columns.Add("Document Summary");

			for(i=0; i < rowNumber; i++)
			{
				//for each record, we append to the string
				strBuilder = new StringBuilder();
				//create empty row text
				dr = dt.NewRow();
				//row number
				dr[0] = (i+1).ToString();

				//look up the row element
				row = rowsNode.ChildNodes[i];

				strBuilder.Append("<table>");

				for(j= 0; j < columnNumber; j++) 
				{
					//look up the column element under the selected row
					column = row.ChildNodes[j];

					strBuilder.Append("<tr><td valign=\"top\" style=\"font-weight:bold;\">" + columnCollection[j] + ": </td><td>");

					// Each value of a multi-value field is HTML-encoded and followed by <br>. For
					// example, children "a" and "b" give "a<br>b<br>".
					if (column.HasChildNodes) 
					{
						subStrBuilder = new StringBuilder();
						for (multiValue = column.ChildNodes.Count, multiValueLength = 0; multiValueLength < multiValue; multiValueLength++) 
						{

							subStrBuilder.Append(HttpUtility.HtmlEncode(column.ChildNodes[multiValueLength].InnerText));
							subStrBuilder.Append("<br>");

						}
						strBuilder.Append(subStrBuilder);
						strBuilder.Append("</td></tr>");

					} 
					else 
					{

						strBuilder.Append(HttpUtility.HtmlEncode(column.InnerText));
						strBuilder.Append("</td></tr>");

					}
				}

				strBuilder.Append("</table>");
				dr[1] = strBuilder.ToString();
				dt.Rows.Add(dr);
			}


			System.Data.DataView dv = dt.DefaultView;
			printPreviewGrid.DataSource = dv;
			printPreviewGrid.DataBind();
			isPreviewOpen.Text = "0";
		}


		/// <summary>
		/// Column style is fields across
		/// </summary>
		public void printColumnStyle( DataTable dt, 
										int rowNumber, 
										int columnNumber, 
										System.Xml.XmlNode rowsNode, 
										System.Xml.XmlNode fieldsNode,
										StringCollection columnCollection) 
		{

			int i;
			int j;
			DataRow dr;
			System.Xml.XmlNode row;
			StringBuilder strBuilder;
			System.Xml.XmlNode column;
			int multiValue;
			int multiValueLength;
			StringBuilder subStrBuilder;


			// dr[j] below relies on this adding exactly columnNumber columns.
			ConstructColumnHeaders(ref dt, columnNumber, fieldsNode);


			for(i=0; i < rowNumber; i++) 
			{
				dr = dt.NewRow();
				row = rowsNode.ChildNodes[i];

				for(j = 0; j < columnNumber; j++) 
				{
					strBuilder = new StringBuilder();
					//look up the column element under the selected row
					column = row.ChildNodes[j];

					if (column.HasChildNodes) 
					{
						subStrBuilder = new StringBuilder();
						for (multiValue = column.ChildNodes.Count, multiValueLength = 0; multiValueLength < multiValue; multiValueLength++) 
						{
							subStrBuilder.Append(HttpUtility.HtmlEncode(column.ChildNodes[multiValueLength].InnerText));
							subStrBuilder.Append("<br>");
						}
						strBuilder.Append(subStrBuilder);

					} 
					else 
					{
						strBuilder.Append(HttpUtility.HtmlEncode(column.InnerText));
					}

					dr[j] = strBuilder.ToString();
				}

				dt.Rows.Add(dr);
			}

			System.Data.DataView dv = dt.DefaultView;
			printPreviewGrid.DataSource = dv;
			printPreviewGrid.DataBind();
			isPreviewOpen.Text = "0";
		}


		/// <summary>
		/// Must stay in step with the visibility test in drawPrintPreview so that dt gets one
		/// column per entry of columnCollection. Headers use the display attribute. DataTable
		/// throws DuplicateNameException if two visible fields share display text.
		/// </summary>
		private void ConstructColumnHeaders(ref DataTable dt, int columnNumber, System.Xml.XmlNode fieldsNode) 
		{
			CultureInfo culture = CultureFormatProvider.Instance().Culture;
			for(int i = 0; i < columnNumber; i++) 
			{
				System.Xml.XmlNode column = fieldsNode.ChildNodes[i];
				System.Xml.XmlAttributeCollection columnAttributes = column.Attributes;
				string name = columnAttributes.GetNamedItem("name").InnerText;
				string display = columnAttributes.GetNamedItem("display").InnerText;

				if (
						(	// Is designated as an Imaging Column but Show Imaging Column
							(m_ImagingColumn != i)	// means it is not an imaging column
							|| m_ShowImagingColumn  // or it is showImaging column
						) 
						&& // And it is the same with Unique Key
						(	// Is designated as a Unique Key Column but Show Unique Key Column
							(m_UniqueKeyColumn != i)	// means it is not an unique key column
							|| m_ShowUniqueKeyColumn	// or it is showUniqueKey column
						)
						&& // And it is the docId
						(	// Is desingated as a Doc Id Column but Show Doc Id Column
							(m_DocIdColumn != i)	// means it is not a doc id column
							|| m_ShowDocIdColumn	// or it is showDocId column
						)
						&&	// And it is the cv image file
						(	// Is designated as an CV Images FIle Column but Show CV Images FIle Column
							(m_CVImgFilesColumn != i)	// means it is not a cv image file column
							|| m_ShowCVImgFilesColumn	// or it is showCVImgFile column
						)	
						&& // And it is the cv def dir
						(	// Is designated as an CV Images Dir Column but Show CV Images Dir Column
							(m_CVDefDirColumn != i)	// means it is not a cv imge dir column
							|| m_ShowCVDefDirColumn	// or it is showCVImgDir column
						)	
						&& // And it is the media column
						(	// Is designated as an Media Column but Show Media Column
							(m_MediaColumn != i)	// means it is not a media column
							|| m_ShowMediaColumn	// or it is showMedia column
						)	
						&& // And it is the attach column
						(	// Is designated as an Attach Column but Show Attach Column
							(m_AttachColumn != i)	// means it is not a attachId column
							|| m_ShowAttachColumn	// or it is showAttachId column
						)	
						&& // And it is the parent id
						(	// Is designated as a Parent Id Column but Show Parent Id Column
							(m_ParentColumn != i)	// means it is not a parent id column
							|| m_ShowParentColumn	// or it is showParendId column
						)
						&& // And it is the Effect column
						(	// Is designated as an Effect Column but Show Effect Column
							(m_EffectColumn != i)	// means it is not a Effect column
							|| m_ShowEffectColumn	// or it is showEffect column
						)
					)

				{
					dt.Columns.Add(display);
				}
				
			}
		}


		/// <summary>
		/// Check for valid data source type
		/// </summary>
		private void checkDataSource()
		{
			// Also sets m_TypedDS, which the rest of the page uses. A failure throws to Page_Load,
			// which reports it through Error.Send.
			if (this.m_DataSource == null)
				throw new Exception ("Invalid Data Source.");

			this.m_TypedDS = this.m_DataSource as TypedRecordSetDataSource;
			if (this.m_TypedDS == null)
				throw new Exception ("Invalid Data Source.");
		}
		
		/// <summary>
		/// Construct column headers.
		/// Check for invisible fields, which are imaging column
		/// unique key column, and doc id column.
		/// Also construct a string collection of column of interest.
		/// </summary>
		/// <param name="printType">"Report" for report style, otherwise column style.</param>
		/// <param name="cultureInfo">Culture used for number conversion.</param>
		private void drawPrintPreview(string printType, CultureInfo cultureInfo) 
		{ 

			// Saves the cursor, reads every row allowed by markSet and markMode (Int32.MaxValue as
			// the limit), then restores the cursor so the preview does not move it.
			System.Xml.XmlDocument xmlDocument = BusinessLogicBase.CreateDocument();
			
			//begin showing the data:
			//record the current position
			int oldpos = m_TypedDS.Position();
			m_TypedDS.MoveFirst();
			
			//return the number of records specified:
			m_TypedDS.GetResultSet(xmlDocument, Int32.MaxValue, markSet, markMode);

			m_TypedDS.Move(oldpos);

			XmlValidatingReader reader = new XmlValidatingReader(xmlDocument.OuterXml, XmlNodeType.Document, null);

			//how many nodes/fields per node
			int nodeSetLength = 0; 
			XmlNamespaceManager nsmanager = null;
			nsmanager = new XmlNamespaceManager(xmlDocument.NameTable);
			string xQuery = @"//*/Fields/Field";
			XmlNodeList fieldsCollection = xmlDocument.SelectNodes(xQuery, nsmanager);
			if (fieldsCollection != null) 
			{
				nodeSetLength = fieldsCollection.Count;
			}

			
			int rowNumber = 0;

			xQuery = @"//*/Rows/Row";
			XmlNodeList rowCollection = xmlDocument.SelectNodes(xQuery, nsmanager);
			if (rowCollection != null) 
			{
				rowNumber = rowCollection.Count;
			}

			//Now we need to create dynamic columns
			DataTable dt = new DataTable();

			// The invariant locale keeps the table's comparisons and formatting independent of the
			// case culture.
			dt.Locale = System.Globalization.CultureInfo.InvariantCulture;

			//Now get the document element
			//this points to the document node
			System.Xml.XmlNode nodes = xmlDocument.ChildNodes[0];
			System.Xml.XmlNode cases = nodes.ChildNodes[0];
			System.Xml.XmlNode fields = cases.ChildNodes[0];
			System.Xml.XmlNode rows = nodes.ChildNodes[1];

			StringCollection columnCollection = new StringCollection();
			

			// Only the first field carrying each role attribute is recorded, because each check
			// runs only while its index is still -1. A non-numeric showColumn throws
			// FormatException.
			for(int i = 0; i < nodeSetLength; i++) 
			{
				System.Xml.XmlNode column = fields.ChildNodes[i];
				System.Xml.XmlAttributeCollection columnAttributes = column.Attributes;
				if (m_ImagingColumn == -1) 
				{
					System.Xml.XmlNode imagingColumn = columnAttributes.GetNamedItem("imagingColumn");
					if (imagingColumn != null) 
					{
						m_ImagingColumn = i;
						m_ShowImagingColumn = true;
						System.Xml.XmlNode showNode = columnAttributes.GetNamedItem("showColumn");
						if (showNode != null) 
						{
							m_ShowImagingColumn = (Convert.ToInt32(showNode.InnerText) == 1) ? true : false;
						}
					}
				}

				if (m_UniqueKeyColumn == -1) 
				{
					System.Xml.XmlNode uniqueKeyColumn = columnAttributes.GetNamedItem("uniqueKeyColumn");
					if (uniqueKeyColumn != null) 
					{
						m_UniqueKeyColumn = i;
						m_ShowUniqueKeyColumn = true;
						System.Xml.XmlNode showNode = columnAttributes.GetNamedItem("showColumn");
						if (showNode != null) 
						{
							m_ShowUniqueKeyColumn = (Convert.ToInt32(showNode.InnerText) == 1) ? true : false;
						}
					}
				}

				if (m_DocIdColumn == -1) 
				{
					System.Xml.XmlNode docIdColumn = columnAttributes.GetNamedItem("docIdColumn");
					if (docIdColumn != null) 
					{
						m_DocIdColumn = i;
						m_ShowDocIdColumn = true;
						System.Xml.XmlNode showNode = columnAttributes.GetNamedItem("showColumn");
						if (showNode != null) 
						{
							m_ShowDocIdColumn = (Convert.ToInt32(showNode.InnerText) == 1) ? true : false;
						}
					}
				}

				if (m_CVImgFilesColumn == -1) 
				{
					System.Xml.XmlNode cvImgFilesColumn = columnAttributes.GetNamedItem("cvImgFilesColumn");
					if (cvImgFilesColumn != null) 
					{
						m_CVImgFilesColumn = i;
						m_ShowCVImgFilesColumn = true;
						System.Xml.XmlNode showNode = columnAttributes.GetNamedItem("showColumn");
						if (showNode != null) 
						{
							m_ShowCVImgFilesColumn = (Convert.ToInt32(showNode.InnerText) == 1) ? true : false;
						}
					}
				}

				if (m_CVDefDirColumn == -1) 
				{
					System.Xml.XmlNode cvDefDirColumn = columnAttributes.GetNamedItem("cvDefDirColumn");
					if (cvDefDirColumn != null) 
					{
						m_CVDefDirColumn = i;
						m_ShowCVDefDirColumn = true;
						System.Xml.XmlNode showNode = columnAttributes.GetNamedItem("showColumn");
						if (showNode != null) 
						{
							m_ShowCVDefDirColumn = (Convert.ToInt32(showNode.InnerText) == 1) ? true : false;
						}
					}
				}
				if (m_MediaColumn == -1) 
				{
					System.Xml.XmlNode mediaColumn = columnAttributes.GetNamedItem("mediaColumn");
					if (mediaColumn != null) 
					{
						m_MediaColumn = i;
						m_ShowMediaColumn = true;
						System.Xml.XmlNode showNode = columnAttributes.GetNamedItem("showColumn");
						if (showNode != null) 
						{
							m_ShowMediaColumn = (Convert.ToInt32(showNode.InnerText) == 1) ? true : false;
						}
					}
				}

				if (m_AttachColumn == -1) 
				{
					System.Xml.XmlNode attachIdsColumn = columnAttributes.GetNamedItem("attachIdsColumn");
					if (attachIdsColumn != null) 
					{
						m_AttachColumn = i;
						m_ShowAttachColumn = true;
						System.Xml.XmlNode showNode = columnAttributes.GetNamedItem("showColumn");
						if (showNode != null) 
						{
							m_ShowAttachColumn = (Convert.ToInt32(showNode.InnerText) == 1) ? true : false;
						}
					}
				}

				if (m_ParentColumn == -1) 
				{
					System.Xml.XmlNode parentIdColumn = columnAttributes.GetNamedItem("parentIdColumn");
					if (parentIdColumn != null) 
					{
						m_ParentColumn = i;
						m_ShowParentColumn = true;
						System.Xml.XmlNode showNode = columnAttributes.GetNamedItem("showColumn");
						if (showNode != null) 
						{
							m_ShowParentColumn = (Convert.ToInt32(showNode.InnerText) == 1) ? true : false;
						}
					}
				}

				if (m_EffectColumn == -1) 
				{
					System.Xml.XmlNode effectColumn = columnAttributes.GetNamedItem("effectColumn");
					if (effectColumn != null) 
					{
						m_EffectColumn = i;
						m_ShowEffectColumn = true;
						System.Xml.XmlNode showNode = columnAttributes.GetNamedItem("showColumn");
						if (showNode != null) 
						{
							m_ShowEffectColumn = (Convert.ToInt32(showNode.InnerText, cultureInfo) == 1) ? true : false;
						}
					}
				}

				// These two roles have no show flag and do not affect which fields are listed.
				if (m_DocIdsColumn == -1) 
				{
					System.Xml.XmlNode docIdsColumn = columnAttributes.GetNamedItem("docIdsColumn");
					if (docIdsColumn != null) 
					{
						m_DocIdsColumn = i;
					}
				}

				if (m_DepoIdsColumn == -1) 
				{
					System.Xml.XmlNode depoIdsColumn = columnAttributes.GetNamedItem("depoIdsColumn");
					if (depoIdsColumn != null) 
					{
						m_DepoIdsColumn = i;
					}
				}


				// A field is listed unless it holds one of the nine roles with its show flag
				// false. For example, a field with imagingColumn and showColumn="0" is left out.
				if (
						(	// Is designated as an Imaging Column but Show Imaging Column
							(m_ImagingColumn != i)	// means it is not an imaging column
							|| m_ShowImagingColumn  // or it is showImaging column
						) 
						&& // And it is the same with Unique Key
						(	// Is designated as a Unique Key Column but Show Unique Key Column
							(m_UniqueKeyColumn != i)	// means it is not an unique key column
							|| m_ShowUniqueKeyColumn	// or it is showUniqueKey column
						)
						&& // And it is the docId
						(	// Is desingated as a Doc Id Column but Show Doc Id Column
							(m_DocIdColumn != i)	// means it is not a doc id column
							|| m_ShowDocIdColumn	// or it is showDocId column
						)
						&&	// And it is the cv image file
						(	// Is designated as an CV Images FIle Column but Show CV Images FIle Column
							(m_CVImgFilesColumn != i)	// means it is not a cv image file column
							|| m_ShowCVImgFilesColumn	// or it is showCVImgFile column
						)	
						&& // And it is the cv def dir
						(	// Is designated as an CV Images Dir Column but Show CV Images Dir Column
							(m_CVDefDirColumn != i)	// means it is not a cv imge dir column
							|| m_ShowCVDefDirColumn	// or it is showCVImgDir column
						)	
						&& // And it is the media column
						(	// Is designated as an Media Column but Show Media Column
							(m_MediaColumn != i)	// means it is not a media column
							|| m_ShowMediaColumn	// or it is showMedia column
						)	
						&& // And it is the attach column
						(	// Is designated as an Attach Column but Show Attach Column
							(m_AttachColumn != i)	// means it is not a attachId column
							|| m_ShowAttachColumn	// or it is showAttachId column
						)	
						&& // And it is the parent id
						(	// Is designated as a Parent Id Column but Show Parent Id Column
							(m_ParentColumn != i)	// means it is not a parent id column
							|| m_ShowParentColumn	// or it is showParendId column
						)
						&& // And it is the Effect column
						(	// Is designated as an Effect Column but Show Effect Column
							(m_EffectColumn != i)	// means it is not a Effect column
							|| m_ShowEffectColumn	// or it is showEffect column
						)
					)

				{
					columnCollection.Add(column.Attributes.GetNamedItem("name").InnerText);
				}
			}

			// From here nodeSetLength counts only visible fields, not all fields.
			nodeSetLength = columnCollection.Count;

			// Only the exact text "Report" selects report style; null or anything else gives
			// column style. The report branch returns early, so only the column-style grid gets
			// the silver border.
			if (printType == "Report") 
			{
				printReportStyle(dt, rowNumber, nodeSetLength, rows, columnCollection);
				return;
			} 
			else // otherwise Column style 
			{
				printColumnStyle(dt, rowNumber, nodeSetLength, rows, fields, columnCollection);
			}

			printPreviewGrid.BorderColor = System.Drawing.Color.Silver;
		}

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
		}
		#endregion
	}
}
