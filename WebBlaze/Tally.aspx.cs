/*
 * Renders a tally of one column from the current data source. It reads the column name and a
 * date-grouping code from the query string and resolves the data source type to a
 * TypedRecordSetDataSource. From these it builds a display title and a base query string, which it
 * stores in text boxes. Midania.BusinessLogic.Tally returns the results as XML, shown through
 * Tally.xslt, plus two counts. Title is kept in a page field set by Page_Load and written out
 * later by EmitColumnName, so that method only shows the full title once Page_Load has run.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI.WebControls;
using System.Xml;
using System.Globalization;
using System.Threading;
using SLTMain;
using VELRONOR;

using Midania.BusinessLogic;

namespace Midania.Web.UI
{
	/// <summary>
	/// Web UI object that renders the "tally" page.
	/// </summary>
	public class Tally : PageBase
	{
		protected System.Web.UI.WebControls.TextBox dsType;
		protected System.Web.UI.WebControls.TextBox baseQuery;
		protected System.Web.UI.WebControls.TextBox columnName;
		protected System.Web.UI.WebControls.Label tallyCount;
		protected System.Web.UI.WebControls.Label summaryCount;
		protected System.Web.UI.WebControls.Xml tallyXML;

		/// <summary>
		/// Empty until Page_Load sets it. It holds the column name, prefixed for multi-entry fields
		/// and suffixed with the date grouping.
		/// </summary>
		string Title=string.Empty;

		#region Page Load
		protected void Page_Load(object sender, EventArgs e)
		{
			try
			{
				VerifySessionState();

                string query = this.Request.QueryString.Get("columnName");

				string DSType = GetDataSourceType();

                columnName.Text = query;
				dsType.Text = DSType;

				CaseInformation cInfo = Session["caseinfo"] as CaseInformation;
				// The "as" cast turns a source of any other type into null, which is reported as
				// "Invalid Data Source." through the catch below.
				TypedRecordSetDataSource callBack = GetDataSourceFromMap(DSType) as TypedRecordSetDataSource;
				if (callBack == null)
				{
					throw new System.Exception("Invalid Data Source.");
				}

				VELRONOR.FieldTypeEnum myFieldType = callBack.GetFieldType(query);
				// Example: a multi-entry column "Author" gives the title "Multi-Entries in
				// Author".
				if (myFieldType == VELRONOR.FieldTypeEnum.SEFT_MultiEntry)
				{
					Title = "Multi-Entries in " + query;
				}
				else
				{
					Title = query;
				}

				// Example: a current query text of "Status = Open" and column "Author" give
				// "Status = Open AND Author". Empty query text gives just "Author".
				string baseQueryParam = callBack.CurrentQuery.AnyText;
				if(baseQueryParam.Length>0)
				{
					baseQueryParam+=" AND ";
				}

                baseQueryParam += query;

                baseQuery.Text = baseQueryParam;

				CultureInfo culture = CultureFormatProvider.Instance().Culture;
                string dateTallyType=Request.QueryString.Get("DateTallyType");
                VELRONOR.DateTallyEnum dateTally = VELRONOR.DateTallyEnum.SDT_None;
                // Upper-casing makes "m" and "M" equivalent. Any code other than Y, M or D leaves
                // SDT_None and the title unchanged, while "y" on column "Date" gives "Date by
                // Year".
                switch(dateTallyType.ToUpper(culture))
                {
                    case "Y":
                        dateTally=VELRONOR.DateTallyEnum.SDT_Year;
                        Title+=" by Year";
                        break;
                    case "M":
                        dateTally=VELRONOR.DateTallyEnum.SDT_Month;
                        Title+=" by Month";
                        break;
                    case "D":
                        dateTally=VELRONOR.DateTallyEnum.SDT_Day;
                        Title+=" by Day";
                        break;
                    default :
                        break;
                }

				int tallyWrk;
                int summaryWrk;
                Midania.BusinessLogic.Tally tallyObj = new Midania.BusinessLogic.Tally();
				// Both counts come back through out parameters alongside the XML document.
				tallyXML.Document=tallyObj.GetTallyResults(callBack,query,dateTally,cInfo,out tallyWrk,out summaryWrk);
				tallyXML.TransformSource = "Tally.xslt";

				// "#,#" inserts group separators, so 12345 becomes "12,345" where the culture's
				// separator is a comma. A count of 0 formats as an empty string.
				tallyCount.Text=tallyWrk.ToString("#,#",culture);
				summaryCount.Text=summaryWrk.ToString("#,#",culture);
			}
			catch (ThreadAbortException)
			{
			}
			// catch exception and display what happened
			catch(System.Exception err)
			{
				Error error = new Error(err);
				error.Send(Response, (Midania.Session.SessionInfo)Session);
			}
		}
		#endregion


		// public so callable from aspx
		public void EmitColumnName()
		{
			try
			{
				// Encoded because Title is built from query-string text.
				Response.Write(HttpUtility.HtmlEncode(Title));
			}
			catch (ThreadAbortException)
			{
			}
			// catch exception and display what happened
			catch(System.Exception err)
			{
				Error error = new Error(err);
				error.Send(Response, (Midania.Session.SessionInfo)Session);
			}
		}

		#region Page Init, InitializeComponent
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
