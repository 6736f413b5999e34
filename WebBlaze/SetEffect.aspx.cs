/*
 * On postback, reads a row number, an effect value, a data source key and a column name from the
 * posted text boxes. It finds the typed record set data source for that key and asks it to set the
 * effect on that row. It then writes a small HTML page whose onload either alerts the returned
 * message or calls changeEffect to update the grid in the browser. Nothing is written on the
 * first, non-postback request.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using SLTMain;
using Midania.BusinessLogic;
using Midania.Session;

namespace Midania.Web.UI
{
	/// <summary>
	/// Summary description for SetEffect.
	/// </summary>
	public class SetEffect : PageBase
	{
		protected System.Web.UI.WebControls.TextBox rowPosition;
		protected System.Web.UI.WebControls.TextBox dsType;
		protected System.Web.UI.WebControls.TextBox intEffect;
		
		protected System.Web.UI.WebControls.TextBox effectColName;

		private TypedRecordSetDataSource m_typedDS;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				if (IsPostBack)
				{

					string sRow			= rowPosition.Text;
					string sIntEffect	= intEffect.Text;
					// Non-numeric row text makes Convert.ToInt32 throw, and the catch below
					// reports that failure through Error.
					int iRow			= Convert.ToInt32(sRow);

					System.Globalization.CultureInfo culture = CultureFormatProvider.Instance().Culture;
					// Because of the as cast, a key with no entry and an entry of another data
					// source type both give null, and both end in the invalid data source
					// exception.
					m_typedDS			= GetDataSourceFromMap(dsType.Text) as TypedRecordSetDataSource;
					if (m_typedDS == null)
					{
						throw new Exception("Invalid Data Source.");
					}

					string message;

					m_typedDS.SetEffect(sIntEffect, effectColName.Text, iRow, out message);
					
					// A non-empty message takes the alert branch, so changeEffect is not called
					// for this row.
					if (message.Length > 0)
					{
						Response.Write("<html><head>");
						Response.Write("<script language=\"javascript\" src=\"js/grid.js\" type=\"text/javascript\"></script>");
						Response.Write("<script language=\"javascript\" src=\"js/common.js\" type=\"text/javascript\"></script>");
						Response.Write("</head><body onload=\"alert('" + message + "');\"></body></html>");
					}
					else
					{
						Response.Write("<html><head>");
						Response.Write("<script language=\"javascript\" src=\"js/grid.js\" type=\"text/javascript\"></script>");
						Response.Write("<script language=\"javascript\" src=\"js/common.js\" type=\"text/javascript\"></script>");
						double effect;
						// The effect is parsed with the case culture and written with the
						// invariant culture, so the JavaScript number always uses a dot. For
						// example, under a culture with comma decimals "1.234,5" becomes 1234.5.
						// If parsing fails, the second changeEffect argument is left empty.
						string sJsEffect = Double.TryParse(sIntEffect, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, culture, out effect) ? effect.ToString(System.Globalization.CultureInfo.InvariantCulture) : "";
						Response.Write("</head><body onload=\"changeEffect('" + sRow + "', " + sJsEffect + ");\"></body></html>");
					}
				}
			}
			catch (System.Threading.ThreadAbortException) {}
			catch (Exception ex)
			{
				// Any other failure, including the invalid data source exception above, is
				// reported through the response and the session.
				Error error = new Error(ex);
				error.Send(Response, Session);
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
