/*
 * Answers case-opening requests with a bare HTML page that loads common.js and toolbar.js and runs
 * one client script from the body onload. Callers pass their own script, or pick one of two
 * ready-made calls that carry the session ID.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SLTMain;
using System.Web.Configuration;
using Midania.BusinessLogic;

namespace Midania.Web.UI
{
    public  class CaseOpenBase: PageBase
    {
        /// <summary>
        /// Selects which ready-made client call the enum overload of EmitOnLoad writes.
        /// </summary>
        internal enum EmitCaseOpenOptions
        {
            OpenCase,
            OpenPassword
        }
        internal void EmitOnLoad(string onloadString)
        {
            Response.Write("<html><head>");
            Response.Write("<script language=\"javascript\" src=\"js/common.js\" type=\"text/javascript\"></script>");
            Response.Write("<script language=\"javascript\" src=\"js/toolbar.js\" type=\"text/javascript\"></script>");

            // The script goes inside a double-quoted onload attribute, so callers must not pass a
            // double quote in it.
            Response.Write("</head><body onload=\"" + onloadString + "\"></body></html>");
        }
        internal void EmitOnLoad(EmitCaseOpenOptions option)
        {
            // Both calls get 'fromCaseOpen' and the current session ID as string arguments; any
            // other enum value writes nothing.
            switch (option)
            {
                case EmitCaseOpenOptions.OpenCase:
                    EmitOnLoad("openSelectedCase('fromCaseOpen','" + Session.SessionID + "');");
                    break;
                case EmitCaseOpenOptions.OpenPassword:
                    EmitOnLoad("casePasswordDialog('fromCaseOpen','" + Session.SessionID + "');");
                    break;
            }
        }
    }
}
