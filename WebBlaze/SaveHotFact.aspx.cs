using System;
using System.ComponentModel;
using System.Globalization;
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
  /// Summary description for SaveHotFact.
	/// </summary>
  public class SaveHotFact : PageBase
	{
    protected System.Web.UI.WebControls.TextBox dsType;
    protected System.Web.UI.WebControls.TextBox rowPosition;
    protected System.Web.UI.WebControls.TextBox boolHotFact;

    protected void Page_Load(object sender, System.EventArgs e)
		{
      try
      {
        // The hot-fact flag changes only on a postback. A plain GET does nothing.
        if ( IsPostBack )
        {
          CultureInfo culture = CultureFormatProvider.Instance().Culture;
          // Convert.ToBoolean accepts only "True" or "False", in any case. Other text, or a
          // non-numeric row position, throws and is sent through Error.
          bool hotFact = Convert.ToBoolean( boolHotFact.Text, culture);
          string sourceType = dsType.Text;
          int rowPos = Convert.ToInt32(rowPosition.Text, culture);

          IDataSource source = GetDataSourceFromMap(sourceType);
          // An unknown data source type is ignored without error.
          if (source != null)
          {
            // The current position is saved and restored afterwards, so that other pages sharing
            // this mapped source still find the cursor where they left it.
            int thisPosition = source.Position();
            source.Move(rowPos);
            source.SetRowHotFacted( hotFact );
            source.Move(thisPosition);
          }
        }
        else
        {
          // just ignore.
        }
      }
      catch (System.Threading.ThreadAbortException)
      {
        // ignore.
      }
      catch( Exception ex )
      {
        Error err = new Error( ex );
        err.Send(Response, (Session.SessionInfo)this.Session );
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
