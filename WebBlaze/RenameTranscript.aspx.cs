/*
 * Shows the transcript name passed in the transcriptName query value, HTML-encoded for display,
 * together with the characters a new name may not use. The raw, unencoded name is kept in
 * prevTranText.
 */
using System;
using System.Web.UI.WebControls;

namespace Midania.Web.UI
{
	/// <summary>
	/// Summary description for RenameTranscript.
	/// </summary>
	public class RenameTranscript : PageBase
	{
		protected System.Web.UI.HtmlControls.HtmlForm RenameTranscriptForm;
		protected System.Web.UI.WebControls.TextBox prevTranText;
		protected Literal Information;
		protected Literal currentTranscript;
		protected Literal currentTransText;
		protected System.Web.UI.HtmlControls.HtmlInputText newTranName;
		protected System.Web.UI.HtmlControls.HtmlInputButton close;
		protected System.Web.UI.HtmlControls.HtmlInputButton save;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			VerifySessionState();
			
			String infoMsg = "The following characters may not be used. <br> @ * | \\ / [ ] ? ; : \" = + < > %";
			String transcriptName = Request.QueryString.Get("transcriptName");
			String transcriptText = Server.HtmlEncode(transcriptName);
			// Names over 20 characters are split with a line break after the 20th. The second
			// Substring length works out to Length - 20, so a 25-character name shows 20
			// characters, then the remaining 5.
			if(transcriptName.Length > 20)
			{
				transcriptText =  Server.HtmlEncode(transcriptName.Substring(0, 20)) + "<br>" + 
								Server.HtmlEncode(transcriptName.Substring(20, transcriptName.Length - 1 - (20 - 1)));
			}

			this.currentTranscript.Text = "<pre style=\"font-family:Arial,Microsoft Sans Serif;font-size:12px\">Current Transcript</pre>";
			this.currentTransText.Text = "<pre style=\"font-family:Arial,Microsoft Sans Serif;font-size:12px;\">" + transcriptText + "</pre>";
			this.Information.Text = infoMsg;

			this.prevTranText.Text = transcriptName;
		}
	}
}
