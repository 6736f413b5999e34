using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI.WebControls;
using SLTData=VELRONOR;
using MidaniaBL=Midania.BusinessLogic;

namespace Midania.Web.UI
{
	/// <summary>
	/// Lists the links held in one record as table rows: document links first, then transcript
	/// links. Each row carries a hidden image whose onclick opens the linked item.
	/// </summary>
	public class Links : Midania.Web.UI.PageBase
    {
		protected System.Web.UI.WebControls.Table LinksList;
		
		protected void Page_Load(object sender, System.EventArgs e)
		{
			string strId;
			string strPosition;
			string strDataSourceType;
            System.Globalization.CultureInfo cultureInfo;
			SLTMain.CaseInformation localCaseInformation;
			MidaniaBL.TypedRecordSetDataSource typedRecordSetDataSource;
			int intPosition;
			int intCurrentPos;
			MidaniaBL.FieldValueFormatInfo fieldValueFormatInfo;
			string strDepoIdSelectColumn;
			string strDocIdSelectColumn;
			string strDocIds;
            string strDepoIds;
            int intLinks;
            
            string[] arrSplitDepoIds;
            int intDepoIdCount;
            int intDepoIdIndex;
            int intLink;
            string strDepoId;
            string strIdImg;
            TableCell tblcellDepoId;
            TableRow tblrowDepoId;

            SLTMain.TranscriptCollection localTranscriptCollection;
            string replaceTran = "[replaceName]";
            string replacePg = "[replacePage]";
            string replaceLine = "[replaceLine]";

            string[] arrSplitDocIds;
            int intDocIdCount;
            int intDocIdIndex;
            string strLink;
            string strCurrentPosition;
            int intDocIdPos;
            string strTitle;
            string strPage;
            string[] arrLineDesi;

            try
			{
				VerifySessionState();
				
				strId = Request.QueryString.Get("id");
				strPosition = Request.QueryString.Get("Position");
				strDataSourceType = GetDataSourceType();

                // Retrieve formatting information
                cultureInfo = MidaniaBL.CultureFormatProvider.Instance().Culture;

                // This is null if the session has no CaseInformation; later calls on it then throw
                // and are reported by the outer catch.
                localCaseInformation = this.Session["caseinfo"] as SLTMain.CaseInformation;

                typedRecordSetDataSource = GetDataSourceFromMap(strDataSourceType) as MidaniaBL.TypedRecordSetDataSource;
                if (typedRecordSetDataSource == null) throw new Exception("Invalid Data Source.");

                // Convert.ToInt32 returns 0 for a missing Position and throws FormatException for
                // non-numeric text.
                intPosition = System.Convert.ToInt32(strPosition, cultureInfo);
				
				// Store current record object position
				intCurrentPos = typedRecordSetDataSource.Position();

				// The original position is restored only after both loops run. If anything throws
				// before that, the data source stays on the requested record.
				typedRecordSetDataSource.Move(intPosition);

				fieldValueFormatInfo = new MidaniaBL.FieldValueFormatInfo(localCaseInformation);
                                                    
				strDepoIdSelectColumn = typedRecordSetDataSource.GetDepoIdsColumn();
				strDocIdSelectColumn = typedRecordSetDataSource.GetDocIdsColumn();

                // Extract data from current record object for document IDs
                strDocIds = typedRecordSetDataSource.GetFieldValue(strDocIdSelectColumn, fieldValueFormatInfo);
				
                // Extract data from current record object for depo IDs
                strDepoIds = typedRecordSetDataSource.GetFieldValue(strDepoIdSelectColumn, fieldValueFormatInfo);

                // Update List of values based on doc Id links
                intLinks = 0;
                // format the html for the linkslist list from the doc link ids data
                if (strDocIds != null && strDocIds.Length > 0)
                {
                    // split the doc ids using the multival delim character
                    arrSplitDepoIds = MidaniaBL.FieldTypeFormat.MultiEntryToStringArray(strDocIds);
                    // Despite its name, arrSplitDepoIds holds the document IDs split from
                    // strDocIds.
                    intDepoIdCount = arrSplitDepoIds.Length;
                    // for each split doc id:
                    // 1) build a table cell of class clLookup with doc id in it
                    // 2) build an invisible image in that table cell with id of "row" + index and an event handler of showThisRow
                    // 3) build a table row of class clLookupTR with id of "row" + index+ and an event handler of clickedThis 
                    // add the table rows to the LinksList table
                    for (intDepoIdIndex = 0; intDepoIdIndex < intDepoIdCount; intDepoIdIndex++)
                    {
                        // intLinks is shared by both loops so row IDs stay unique across both
                        // sections. With 2 document links and 1 transcript link, the rows are
                        // row0, row1 and row2.
                        intLink = intLinks++;

                        strDepoId = arrSplitDepoIds[intDepoIdIndex];
                        // The image ID uses the loop index, which equals intLink here only because
                        // this loop starts the count at 0. The ID is encoded twice: first as a
                        // JavaScript string literal, then for the HTML attribute, because the
                        // browser decodes the attribute before running the script.
                        strIdImg = "<img id=\"row" + intDepoIdIndex + "Img\"" +
                            " src=\"images/clearPxel.gif\" width=\"3\" height=\"3\" onclick=\"javascript:showThisRow('core','" +
                            HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(strDepoId)) + "','forceCoreOneRowRecSet', 'modal');\"/>";

                        tblcellDepoId = new TableCell();
                        // TableCell.Text is rendered as-is, so the ID is HTML-encoded here, while
                        // the image markup is kept raw.
                        tblcellDepoId.Text = strIdImg + HttpUtility.HtmlEncode(strDepoId);
                        tblcellDepoId.CssClass = "clLookup";

                        tblrowDepoId = new TableRow();
                        tblrowDepoId.CssClass = "clLookupTR";
                        tblrowDepoId.ID = "row" + intLink.ToString(cultureInfo);
                        // The second argument, 'img' here and 'tran' below, tells clickedThis
                        // which kind of row was clicked.
                        tblrowDepoId.Attributes.Add("onclick", "javascript:clickedThis(id, 'img');");

                        tblrowDepoId.Controls.Add(tblcellDepoId);

                        LinksList.Rows.Add(tblrowDepoId);
                    }
                }
                // Update List of values based on depo id links
                if (strDepoIds != null && strDepoIds.Length > 0)
                {
                    // Calculate transcript count...needed for GetTranscriptIDFromName() function
                    localTranscriptCollection = localCaseInformation.TranscriptCollection();
                    localTranscriptCollection.NumberOfTranscripts(localCaseInformation);
                   
                    // split the depo ids using the multival delim character
                    arrSplitDocIds = MidaniaBL.FieldTypeFormat.MultiEntryToStringArray(strDepoIds);
                    intDocIdCount = arrSplitDocIds.Length;
                    // for each split depo id:
                    // 1) build a table cell of class clLookup with depo id in it
                    // 2) build an invisible image in that table cell with id of "row" + index and an event handler of 
                    //      showThisTranFromLink for the transcript, page and line of the link
                    // 3) build a table row of class clLookupTR with id of "row" + index+ and an event handler of clickedThis 
                    // add table rows to the LinksList table
                    for (intDocIdIndex = 0; intDocIdIndex < intDocIdCount; intDocIdIndex++)
                    {
                        // The template is rebuilt on every pass because the Replace calls below
                        // overwrite strLink.
                        strLink = "javascript:showThisTranFromLink('" + replaceTran 
                            + "'," + replacePg + "," + replaceLine + ");";
                        
                        intLink = intLinks++;
                        strCurrentPosition = arrSplitDocIds[intDocIdIndex];
                        intDocIdPos = strCurrentPosition.LastIndexOf(" ");
                        strTitle = strCurrentPosition.Substring(0, intDocIdPos);
                        strPage = strCurrentPosition.Substring(intDocIdPos + 1,strCurrentPosition.Length - intDocIdPos-1);
                        // Without a ':', arrLineDesi has one element and reading index 1 throws
                        // inside the try below.
                        arrLineDesi = Regex.Split(strPage, ":");

                        try
                        {
                            int iPage = int.Parse(arrLineDesi[0]);
                            int iLine = int.Parse(arrLineDesi[1]);

                            strTitle = localTranscriptCollection.GetTranscriptIDFromName(strTitle);
                            localTranscriptCollection.get_NamedItem(strTitle);
                            // Only the title needs script encoding; the page and line are
                            // formatted from parsed ints.
                            strLink = strLink.Replace(replaceTran, HttpUtility.JavaScriptStringEncode(strTitle));
                            strLink = strLink.Replace(replacePg, iPage.ToString(cultureInfo));
                            strLink = strLink.Replace(replaceLine, iLine.ToString(cultureInfo));
                        }
                        catch (Exception e1)
                        {
                            // Any failure for one entry replaces its link with this message. The
                            // row is still added.
                            strLink = "javascript:windowMessage('Fail to retrieve info from this transcript.\\nPlease contact your Contoso Administrator.');";
                        }
                        
                        // strDocIds is reused for the markup. Here the image ID uses intLink, so
                        // it continues the numbering after the document rows.
                        strDocIds = "<img id=\"row" + intLink +"Img\" src=\"images/clearPxel.gif\" width=\"3\" height=\"3\" onclick=\""
                            +HttpUtility.HtmlAttributeEncode(strLink)+"\"/>";
                        tblcellDepoId = new TableCell();
                        tblcellDepoId.Text = strDocIds + HttpUtility.HtmlEncode(strCurrentPosition);
                        tblcellDepoId.CssClass = "clLookup";

                        tblrowDepoId = new TableRow();
                        tblrowDepoId.CssClass = "clLookupTR";
                        tblrowDepoId.ID = "row" + intLink.ToString(cultureInfo);
                        tblrowDepoId.Attributes.Add("onclick", "javascript:clickedThis(id, 'tran');");
                        tblrowDepoId.Controls.Add(tblcellDepoId);

                            LinksList.Rows.Add(tblrowDepoId);
                    }
                }
                // Restores the position saved before Move, so other users of this data source see
                // the record they were on.
                typedRecordSetDataSource.Move(intCurrentPos);

			}
			catch (System.Threading.ThreadAbortException)
			{
				// this exception gets thrown as part of normal redirect processing.
			}
			catch(Exception exc)
			{
				MidaniaBL.Error error = new MidaniaBL.Error(exc);
                error.Send(Response, (Midania.Session.SessionInfo)this.Session);		
			}
            
		}

		#region Web Form Designer generated code
		
        override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		// <summary>
		// Required method for Designer support - do not modify
		// the contents of this method with the code editor.
		// </summary>
		private void InitializeComponent()
		{    

		}
		#endregion
	}
}
