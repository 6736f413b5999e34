/*
 * Keeps a Count setting in the Settings section of the current user's Imaging.Ini profile file and
 * sets Session["InitializeMode"]. It changes the file only when the session's UserType is
 * "Domain". The "action" query value chooses the step: "increment" raises the count up to 2, and
 * "decrement" lowers it down to 0.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Text;
using SLTMain;
using Midania.BusinessLogic;

namespace Midania.Web.UI
{
	/// <summary>
	/// Summary description for SaveUserCount.
	/// </summary>
	//===========================================================
	public class SaveUserCount : Midania.Web.UI.PageBase
	//===========================================================
	{
		protected System.Web.UI.HtmlControls.HtmlHead Head1;
		protected System.Web.UI.HtmlControls.HtmlForm form1;

		//-------------------------------------------------------
		protected void Page_Load(object sender, System.EventArgs e)
		//-------------------------------------------------------
		{
			VerifySessionState();
			CaseInformation cInfo = Session["caseinfo"] as CaseInformation;
			StringBuilder strbuilderIni = new StringBuilder();
			// The case path is cut before "\CASES\". For example, "D:\Data\CASES\X" becomes
			// "D:\Data\CaseData\<Title>\Profiles\<UserName>\Imaging.Ini". If "\CASES\" is absent,
			// IndexOf returns -1 and Remove throws.
			strbuilderIni.Append(cInfo.Path.Remove(cInfo.Path.IndexOf(@"\CASES\", StringComparison.OrdinalIgnoreCase)));
			strbuilderIni.Append("\\CaseData\\");
			strbuilderIni.Append(cInfo.Title);
			strbuilderIni.Append("\\Profiles\\");
			strbuilderIni.Append(cInfo.UserName);
			string strProfilePath = strbuilderIni.ToString() + "\\Imaging.Ini";

			string strUserType = Session["UserType"].ToString();
			if(strUserType == "Domain")
			{
				IniFile objIniFile = new IniFile(strProfilePath);
				string strCount = objIniFile.GetPrivateProfileString("Settings", "Count");
				if(strCount != "")
				{
					// A non-numeric Count makes Convert.ToInt32 throw a FormatException.
					int count = Convert.ToInt32(strCount);
					if(Request.QueryString.Get("action") == "increment")
					{
						// A count of 0 becomes 1 with mode "1", and a count of 1 becomes 2 with
						// mode "0". At 2 or above, the file stays as it is.
						if(count < 2)
						{
							if(count == 0)
								Session["InitializeMode"] = "1";
							else
								Session["InitializeMode"] = "0";

							count += 1;
							objIniFile.WritePrivateProfileString("Settings", "Count", count.ToString());
						}
						else
						{
							if(Session["InitializeMode"] == null)		//For users with user count 2 originally, after logon,not able to get initialize mode
								Session["InitializeMode"] = "0";
						}
					}
					else if(Request.QueryString.Get("action") == "decrement")
					{
						// Decrement never goes below 0 and leaves InitializeMode untouched.
						if(count > 0)
						{
							count -= 1;
							objIniFile.WritePrivateProfileString("Settings", "Count", count.ToString());
						}
					}
				}
				else
				{
					// An empty Count is treated as a first use, so it is set to 1.
					objIniFile.WritePrivateProfileString("Settings", "Count", "1");
					Session["InitializeMode"] = "1";
				}
			}
			//no impact to user count for mapped user
		}
	}
}
