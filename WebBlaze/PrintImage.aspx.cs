/*
 * Steps through a set of marked records and prepares each record's image for printing. The first
 * request reads the image details of the current record, and each postback moves the record set
 * one row forward and reads that row. GetMarkedSet fetches the record set from the data source
 * map. GetImageInformation writes the row's document ID into the hidden DocID field and attaches
 * the row's image information to the Imaging object kept in Session["Imaging"]. Lookup failures
 * are shown as text in PrintingTextArea rather than thrown.
 */
using System;
using System.Data;
using System.Web.UI;
using TalsaZa;
using SLTMain;
using Midania.BusinessLogic;
using Constants = Midania.BusinessLogic.Constants;

namespace Midania.Web.UI
{
    public class PrintImage : PageBase
    {
        protected LEADClass m_Image;
        protected System.Web.UI.HtmlControls.HtmlTextArea PrintingTextArea;
        
		/// <summary>
		/// Status messages collected during this request, newest first, and mirrored into
		/// PrintingTextArea.
		/// </summary>
		private String m_sPrintText;
		private Imaging m_Imaging;
		private TypedRecordSetDataSource m_TypedDS;
		protected System.Web.UI.HtmlControls.HtmlInputHidden DocID;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
				bool bResult = false;

				VerifySessionState();

				if(IsPostBack)
				{
					// On postback the set is fetched again and advanced before reading, so each
					// submit moves to the next marked record.
					bResult = GetMarkedSet() && GetNextImageID();
					if(!bResult)
					{
						AddToPrintText("Failed to get next Marked Record for Image Printing.");
						return;
					}

				}
				else
				{
					bResult = GetMarkedSet();
					if(!(m_TypedDS != null && bResult))
					{
						AddToPrintText("Failed to get Marked Records for Printing Images");
						return;
					}

					bResult = GetImageInformation();
				}

				if(!bResult)
				{
					AddToPrintText("Failed to get next Marked Record for Image Printing.");
					return;
				}

                m_Imaging = Session["Imaging"] as Imaging;
                if (m_Imaging == null)
                {
                    m_Imaging = new Imaging(Session, Server, Trace);
                    Session["Imaging"] = m_Imaging;
                }
                // Fails when the image information attached by GetImageInformation is missing; the
                // Error handler below reports it to the user.
                if (m_Imaging.ImageInfo == null)
                {
                    throw new Exception("Image View failed: Invalid Image Information object.");
                }
                Session["Imaging"] = m_Imaging;
            }
            catch (System.Threading.ThreadAbortException)
            {
                // no-op
            }
            catch (Exception exception)
            {
                Error err = new Error(exception);
                err.Send(Response, Session);
            }
        }

		/// <summary>
		/// Returns false when the map has no entry for the current data source type or the entry is
		/// not a TypedRecordSetDataSource.
		/// </summary>
		private bool GetMarkedSet()
		{
			String sDSType = GetDataSourceType();
			m_TypedDS = GetDataSourceFromMap(sDSType) as TypedRecordSetDataSource;
			if (m_TypedDS ==  null)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Prepends rather than appends, and a null field concatenates as empty: after
		/// AddToPrintText("A") then AddToPrintText("B") the text is "B\nA\n".
		/// </summary>
		private void AddToPrintText(String sTextToAdd)
		{
			String oldText = this.m_sPrintText;
			this.m_sPrintText = sTextToAdd + "\n" + oldText;
			this.PrintingTextArea.Value = this.m_sPrintText;
		}

		/// <summary>
		/// Relies on m_TypedDS having been set by GetMarkedSet earlier in the same request.
		/// </summary>
		private bool GetNextImageID()
		{
			m_TypedDS.MoveNext();
			return GetImageInformation();
		}

		private bool GetImageInformation()
		{
			bool bResult = false;

			CaseInformation info = Session["caseinfo"] as CaseInformation;
			FieldValueFormatInfo formatInfo = new FieldValueFormatInfo(info);
			String sCol = m_TypedDS.GetImagingColumn();
			String sValue = m_TypedDS.GetFieldValue(sCol, formatInfo);
			this.DocID.Value = sValue;

			// Page_Load has not set m_Imaging yet when this runs, so the session copy is reused or
			// a new one is created and stored.
			if (m_Imaging == null)
			{
				m_Imaging = Session["Imaging"] as Imaging;
				if (m_Imaging == null)
				{
					m_Imaging = new Imaging(Session, Server, Trace);
					Session["Imaging"] = m_Imaging;
				}
			}

			// The result depends only on whether the current row yields image information; DocID
			// above is set either way.
			m_Imaging.ImageInfo = m_TypedDS.GetImageInformationForRow();
			if(m_Imaging.ImageInfo == null)
			{
				bResult = false;
			}
			else
			{
				bResult = true;
			}

			return bResult;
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
		
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.ID = "PrintImage";
		}
		#endregion

    }
}
