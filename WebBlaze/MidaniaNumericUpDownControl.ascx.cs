namespace Midania.Web.UI
{
  using System;
  using System.Web;
  using System.Web.UI.WebControls;
  using System.Web.UI.HtmlControls;

  /// <summary>
  /// Custom web control that provides up and down arrow scrolling of numeric values.
  /// </summary>
  public class NumericUpDownControl : System.Web.UI.UserControl
  {
    protected System.Web.UI.HtmlControls.HtmlInputText txtBoxField;
    protected System.Web.UI.HtmlControls.HtmlImage imgBtnUp;
    protected System.Web.UI.HtmlControls.HtmlImage imgBtnDown;
    private int numericValue;

    protected void Page_Load(object sender, System.EventArgs e)
    {
      
    }

    public int NumericValue
    {
      get 
      {
        try
        {
          // Reparsed on every read, so the posted-back text wins; blank, non-numeric or
          // out-of-range text leaves the last stored value, 0 before any set.
          numericValue = int.Parse(txtBoxField.Value);
        }
        catch (Exception)
        {
          // ignore, return default value;
        }
        return numericValue; 
      }
      set 
      {
        numericValue = value; 
        // The getter reads the text box, so the value must be written there.
        txtBoxField.Value = numericValue.ToString();
      }
    }
  }
}
