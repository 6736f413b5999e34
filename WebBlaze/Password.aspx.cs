/*
 * Lets the signed-in user change their password. Page_Load copies the case's password policy and
 * the user name onto the ok button as attributes for the client-side validateComplex check.
 * ok_Click then confirms the two new entries match, asks Authenticator to update the password and
 * reports the outcome in ResultsLabel.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Midania.BusinessLogic;
using SLTMain;


namespace Midania.Web.UI
{
  /// <summary>
  /// Summary description for Password.
  /// </summary>
  public class Password : PageBase 
  {
    protected System.Web.UI.WebControls.TextBox oldPassword;
    protected System.Web.UI.WebControls.TextBox newPassword;
    protected System.Web.UI.WebControls.TextBox passwordAgain;
    protected System.Web.UI.WebControls.Button ok;
    protected System.Web.UI.WebControls.Label ResultsLabel;

    protected void Page_Load(object sender, System.EventArgs e)
    {
      try
      {
        VerifySessionState();
        // The button attributes are set on every load, postbacks included.
        AddAttributesToWebControls();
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

    void AddAttributesToWebControls()
    {
      CultureInfo culture = CultureFormatProvider.Instance().Culture;
      CaseInformation caseInfo = this.Session["caseinfo"] as CaseInformation;
      // The policy comes from the case information stored in the session under "caseinfo".
      int minLength = caseInfo.PasswordMinLength;
      bool requireComplex = caseInfo.PasswordRequireComplex;
      string strRequiredComplex = requireComplex.ToString();
      string strMinLength = minLength.ToString( culture );
      ok.Attributes.Add("complex",strRequiredComplex );
      ok.Attributes.Add("minLength",strMinLength );
      ok.Attributes.Add("userName",User.Identity.Name);
      // The handler returns validateComplex's result, so a false result stops the button from
      // posting back.
      ok.Attributes.Add("onclick","return validateComplex();");
    }

    protected void ok_Click(object sender, System.EventArgs e)
    {
      // The match is checked on the server too; on a mismatch, Authenticator is not called and the
      // password is left as it was.
      if ( newPassword.Text == passwordAgain.Text )
      {
        try
        {
          Authenticator auth = new Authenticator ();
          AuthenicatorResultType result = auth.Update(User.Identity.Name, oldPassword.Text, newPassword.Text);
          switch (result)
          {
            // Only this result counts as success. The script written here hides passwordTbl on
            // load and calls goHome after 1500 ms.
            case AuthenicatorResultType.AuthenticatorSuccessWithAD:
              ResultsLabel.Text = "You have successfully changed your password.";
              Response.Write("<html><head><script language=\"javascript\" src=\"js/common.js\" type=\"text/javascript\"></script></head><body onload=\"document.all.passwordTbl.style.display='none';setTimeout('goHome()',1500);\"></body></html>");
              break;

            // ResponseFailure is reported to the user as a possible wrong old password.
            case AuthenicatorResultType.ResponseFailure:
              ResultsLabel.Text = "Authentication failure while attempting to set password.  Please verify your Old Password is correct.";
              break;
            case AuthenicatorResultType.AuthenticatorLicenseFailure:
              ResultsLabel.Text = "Your AD Midania license has been removed.  Please see your System Administrator.";
              break;
            // ResponseError and any value not listed share the generic message.
            case AuthenicatorResultType.ResponseError:
            default:
              ResultsLabel.Text = "Unknown failure setting password.";
              break;
          }
        }
        catch (System.Threading.ThreadAbortException)
        {
          // ignore.
        }
        catch (COMException es)
        {
          // COM failures from Authenticator are sent as error pages the same way as other
          // exceptions.
          Error err = new Error(es);
          err.Send(Response, (Session.SessionInfo)this.Session );
        }
        catch( Exception ex )
        {
          Error err = new Error( ex );
          err.Send(Response, (Session.SessionInfo)this.Session );
        }
      }
      else
      {
        ResultsLabel.Text = "Re-typed password is not the same as the new password.";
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
