/*
 * Adds or edits one entry of a lookup table from a small form page. Page_Load shows the field name
 * with its first letter capitalized and attaches a client-side check to the save button. EmitTitle
 * writes a "New Entry" or "Edit Entry" heading, and save_Click calls Lookups to add or edit the
 * item according to the whatToDo query value. On success it writes a page that reloads the lookup;
 * on failure it shows a duplicate-shortcut message in errorMessage. Each method passes unexpected
 * exceptions to Error.Send and ignores ThreadAbortException.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Globalization;
using Midania.BusinessLogic;

namespace Midania.Web.UI
{
	/// <summary>
	/// Summary description for EditLookup.
	/// </summary>
	public class EditLookup : Midania.Web.UI.PageBase
	{
		protected System.Web.UI.WebControls.TextBox shortcut;
		protected System.Web.UI.WebControls.TextBox val;
		protected System.Web.UI.WebControls.Button save;
		/// <summary>
		/// Previous shortcut and value of the entry, which EditLookupItem receives along with the
		/// new ones.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox oldShortCut;
		protected System.Web.UI.WebControls.TextBox oldValue;
		protected System.Web.UI.WebControls.Literal fieldName;
		protected System.Web.UI.WebControls.TextBox errorMessage;
	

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

		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				CultureInfo invariantFormat = CultureFormatProvider.Instance().Culture;

				string lookupFieldName = Request.QueryString.Get("lookupFieldName");
				// Upper-cases only the first character with the culture from
				// CultureFormatProvider, so "custodian" displays as "Custodian"; a missing or
				// empty lookupFieldName makes the Substring calls throw, and the catch reports it.
				string capitalized = lookupFieldName.Substring(0, 1).ToUpper(invariantFormat);
				string rest = lookupFieldName.Substring(1, lookupFieldName.Length - 1);
				// Encode mode HTML-encodes the field name when the literal renders.
				fieldName.Mode = LiteralMode.Encode;
				fieldName.Text = capitalized + rest;
				errorMessage.Text = string.Empty;
				// The button runs saveEdit() in the browser first, and the postback goes ahead
				// only if it returns true.
				save.Attributes.Add("onclick", "return saveEdit();");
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

		public void EmitTitle()
		{
			try
			{
				string whatToDo = Request.QueryString.Get("whatToDo");
				string lookupName = Request.QueryString.Get("lookupName");
				string lookupHeaderTitle = Request.QueryString.Get("headerTitle");

				string htmlTitle = string.Empty;
				if(lookupName.StartsWith("_"))
				{
					lookupName = lookupName.Substring(1);
				}

				// "0" means a new entry; any other whatToDo value gives the edit title.
				if(whatToDo.Equals("0"))
				{
					htmlTitle = "New Entry for " + lookupHeaderTitle; 
				}
				else
				{
					htmlTitle = "Edit Entry for " + lookupHeaderTitle;
				}

				// Encoded because headerTitle comes straight from the query string.
				Response.Write(HttpUtility.HtmlEncode(htmlTitle));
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

		protected void save_Click(object sender, System.EventArgs e)
		{
			try
			{
				string whatToDo = Request.QueryString.Get("whatToDo");
				string lookupName = Request.QueryString.Get("lookupName");
				// The literal is set again by Page_Load on every request, so this is the
				// capitalized lookupFieldName.
				string fname = this.fieldName.Text;
				string sname = this.shortcut.Text;
				string vname = this.val.Text;
				string osname = this.oldShortCut.Text;
				string ovalue = this.oldValue.Text;
				Lookups lookups = new Lookups();
				bool success = true;

				// "0" adds and "1" edits; any other value leaves success true and goes straight to
				// the reload page.
				if(whatToDo.Equals("0"))
				{
					success = lookups.AddLookupItem(Session, lookupName, fname, sname, vname);
				}
				else if(whatToDo.Equals("1"))
				{
					success = lookups.EditLookupItem(Session, lookupName, fname, osname, ovalue, sname, vname);
				}

				// A false result is reported as a duplicate shortcut, naming the new shortcut
				// value.
				if(success) // Force it to refresh.
				{
					Response.Write("<html><head>");
					Response.Write("<script language=\"javascript\" src=\"js/lookup.js\" type=\"text/javascript\"></script>");
					Response.Write("<script language=\"javascript\" src=\"js/common.js\" type=\"text/javascript\"></script>");
					Response.Write("</head><body onload=\"reloadLookup();\"></body></html>");
				}
				else
				{
					CultureInfo invariantFormat = CultureFormatProvider.Instance().Culture;

					string sMsg = "There is already an entry in your lookup<br>" +
						"table with the SHORTCUT field set to \"{0}.\"<br>" +
						"Entries for this field must be unique.<br>" +
						"Please choose another value.";

					string msg = string.Format(invariantFormat, sMsg, sname);
					errorMessage.Text = msg;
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
	}
}
