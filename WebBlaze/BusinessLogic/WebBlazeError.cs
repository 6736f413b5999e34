/*
 * Gathers diagnostic details about a failed request into an XML document whose root, WBErrors,
 * holds one Item element per fact, each with a name attribute and the value as text. GetErrorXml
 * calls the helpers in a fixed order: items saved on the session's Error object, details of the
 * open case, every request parameter, file versions, then machine and runtime facts. The root is
 * attached only after all of these are added. Each helper, and AddErrorItem itself, catches its
 * own exceptions, so a failure drops only the items that helper had not yet written and the
 * document is still returned.
 */
using System;
using System.Collections;
using System.IO;
using System.Diagnostics;
using System.Web;
using System.Xml;
using System.Collections.Specialized;
using System.Globalization ;

using SLTMain;
using VELRONOR;
using BELDEVIK;
using Midania.BusinessLogic;

namespace Midania.BusinessLogic
{
	public class WebBlazeError : BusinessLogicBase
	{
		public WebBlazeError()
		{
		}

		public XmlDocument GetErrorXml
			(
			Midania.Session.SessionInfo	sess,
			HttpRequest						req
			)
		{
			XmlDocument xmlDoc = CreateDocument();
			XmlElement xmlError = CreateElement(xmlDoc, "WBErrors");

			AddErrorInfoItemsToXml(ref xmlDoc, ref xmlError, sess);
			AddCaseInfoItemsToXml(ref xmlDoc, ref xmlError, sess);
			AddNameValueItemsToXml(ref xmlDoc, ref xmlError, req.Params);
			// MapPath resolves ./bin relative to the current request's path; the directory is only
			// scanned when it exists.
			AddVersionInformationToXml(ref xmlDoc, ref xmlError, sess, req.MapPath("./bin"));
			AddDotNetVersionInfoToXml(ref xmlDoc, ref xmlError);

			xmlDoc.AppendChild(xmlError);

			return xmlDoc;
		}

		#region helpers
		private void AddErrorInfoItemsToXml
			(
			ref XmlDocument					doc,
			ref XmlElement					xmlError,
			Midania.Session.SessionInfo	sess
			)
		{
			try
			{
				// Session entries are read with as, so a missing or differently typed Error entry
				// simply adds nothing.
				Error	error = sess["Error"] as Midania.BusinessLogic.Error;
				if (error != null)
				{
					// Each key of the error's name-value collection becomes one Item.
					foreach (string key in error.m_nvCollection.AllKeys)
					{
						AddErrorItem(ref doc, ref xmlError, key, error.m_nvCollection[key]);
					}
				}
			}
			catch (Exception)
			{
			}
		}
        
		private void AddCaseInfoItemsToXml(
			ref XmlDocument					doc,
			ref XmlElement					xmlError,
			Midania.Session.SessionInfo	sess
			)
		{
			try
			{
				CaseInformation	caseInfo = sess["caseinfo"] as CaseInformation;
				if (caseInfo != null)
				{
					// The database is looked up through a property bag whose Name is core; because
					// this lookup comes before the AddErrorItem calls, a failure here leaves out
					// all four CaseInfo items.
					VELRONOR.ISLTPropertyBag	bag = new DefaultPropertyBagClass();
					bag.Write("Name", "core");
					DataSource		dataSource = caseInfo.GetDatabase(bag);

					AddErrorItem(ref doc, ref xmlError, "CaseInfo_UserName", caseInfo.UserName);
					AddErrorItem(ref doc, ref xmlError, "CaseInfo_Title", caseInfo.Title);
					AddErrorItem(ref doc, ref xmlError, "CaseInfo_Path", caseInfo.Path);

					AddErrorItem(ref doc, ref xmlError, "CaseInfo_DataDirectory", dataSource.DataDirectory);
				}
			}
			catch (Exception)
			{
			}
		}
        
		private void AddNameValueItemsToXml
			(
			ref XmlDocument			doc,
			ref XmlElement			xmlError,
			NameValueCollection		coll
			)
		{
			// One try wraps the whole loop, so an exception on one parameter ends it and the
			// parameters after it are not added.
			try
			{
				string strValue;
				string[] strValueArray;
				int len = coll.Count;   // don't make call in loop
				for (int i = 0; i < len; ++i)
				{
					strValue = string.Empty;
					strValueArray = coll.GetValues(i);
					// Several values under one key are joined with <br>, so values a and b give
					// a<br>b; a single value is used as is.
					for (int j = 0, arrLen = strValueArray.Length; j < arrLen; ++j)
					{
						if (j > 0)
						{
							strValue += "<br>";
						}
						strValue += strValueArray[j];
					}
				AddErrorItem(ref doc, ref xmlError, coll.GetKey(i), strValue);
				}
			}
			catch (Exception)
			{
			}
		}
        
		private void AddVersionInformationToXml
			(
			ref XmlDocument					doc,
			ref XmlElement					xmlError,
			Midania.Session.SessionInfo	sess,
			string							binDirectory
			)
		{
			try
			{
				//Check to see if this is being executed in a development enviromebt
                if (Directory.Exists(binDirectory))
				{
					//Add version info for files in DEV bin directory
					AddErrorItem(ref doc, ref xmlError, "Version__Bin Directory", binDirectory);
					// Only .dll and .ocx files are listed, each as its own Version_ item.
					AddDirectoryFileTypeVersionInfoToXml(ref doc, ref xmlError, binDirectory, "*.dll");	//dll's
					AddDirectoryFileTypeVersionInfoToXml(ref doc, ref xmlError, binDirectory, "*.ocx");	//ocx's
				}

				//Add version info for files in executable directory (this should be bin in web enviromebt
				VersionInfo versionInfo = new VersionInfo();
				// Version data from VersionInfo is added whether or not the bin directory exists.
				ArrayList alItems = versionInfo.GetVersionInfo(sess);
				foreach (VersionData versionData in alItems)
				{
					AddVersionDataItem(ref doc, ref xmlError, versionData);
				}

				//Get version info and serial in case
				CaseInformation	caseInfo = sess["caseinfo"] as CaseInformation;
				// The serial number is added only when the session holds a CaseInformation.
				if (caseInfo != null)
				{
					AddErrorItem(ref doc, ref xmlError, "SerialNumber", caseInfo.SerialNumber);
				}
			}
			catch (Exception)
			{
			}
		}

		private void AddVersionDataItem
			(
			ref XmlDocument doc, 
			ref XmlElement xmlError, 
			VersionData versionData
			)
		{
			// Only non-empty fields are included, joined by newlines, so FileName a.dll and
			// FileVersion 1.2 with no date give FileName: a.dll\nFileVersion: 1.2 under the
			// module's name. No try here; errors fall to the caller's catch.
			string strValue = string.Empty;
			if (versionData.FileName != null && versionData.FileName.Length != 0)
				strValue += "FileName: " + versionData.FileName;
			if (versionData.FileVersion != null && versionData.FileVersion.Length != 0)
			{
				if (strValue.Length != 0)
					strValue += "\n";
				strValue += "FileVersion: " + versionData.FileVersion;
			}
			if (versionData.LastWriteDate != null && versionData.LastWriteDate.Length != 0)
			{
				if (strValue.Length != 0)
					strValue += "\n";
				strValue += "LastWriteDate: " + versionData.LastWriteDate;
			}

			AddErrorItem(ref doc, ref xmlError, versionData.ModuleName, strValue);
		}
        
		private void AddDotNetVersionInfoToXml
			(
			ref XmlDocument					doc,
			ref XmlElement					xmlError
			)
		{
			try
			{
				// The culture only affects how the working-set number is formatted.
				CultureInfo culture = CultureFormatProvider.Instance().Culture;

				AddErrorItem(ref doc, ref xmlError, "Environment_MachineName", Environment.MachineName);
				AddErrorItem(ref doc, ref xmlError, "Environment_OSVersion", Environment.OSVersion.ToString());
				AddErrorItem(ref doc, ref xmlError, "Environment_UserDomainName", Environment.UserDomainName);
				AddErrorItem(ref doc, ref xmlError, "Environment_UserInteractive", Environment.UserInteractive.ToString());
				AddErrorItem(ref doc, ref xmlError, "Environment_UserName", Environment.UserName);
				AddErrorItem(ref doc, ref xmlError, "Environment_Version", Environment.Version.ToString());
				AddErrorItem(ref doc, ref xmlError, "Environment_WorkingSet", Environment.WorkingSet.ToString(culture));
			}
			catch (Exception)
			{
			}
		}
        
		private void AddDirectoryFileTypeVersionInfoToXml
			(
			ref XmlDocument					doc,
			ref XmlElement					xmlError,
			string							binDirectory,
			string							fileSearchPattern
			)
		{
			try
			{
				int lastBackslash = -1;
				FileVersionInfo versionInfo = null;

				//Get Filenames of type defined by the searchpatern from the bin directory
				string [] itemNames = Directory.GetFiles(binDirectory, fileSearchPattern);
				foreach (string strItemName in itemNames)
				{

					//Get Version Info
					versionInfo = FileVersionInfo.GetVersionInfo(strItemName);

					//Get module name without the path
					lastBackslash = versionInfo.FileName.LastIndexOf('\\');
					// Only the part after the last backslash is kept, so C:\site\bin\a.dll is
					// named Version_a.dll; a name without a backslash is used whole.
					if (lastBackslash	!=	-1)
					{
						lastBackslash = lastBackslash + 1;
						string moduleName = versionInfo.FileName.Substring(lastBackslash, versionInfo.FileName.Length - lastBackslash);
						AddErrorItem(ref doc, ref xmlError, "Version_" + moduleName, versionInfo.FileVersion);
					}
					else
					{
						AddErrorItem(ref doc, ref xmlError, "Version_" + versionInfo.FileName, versionInfo.FileVersion);
					}

				}
			}
			catch (Exception)
			{
			}
		}

		private void AddErrorItem
			(
			ref XmlDocument			doc,
			ref XmlElement			xmlError,
			string					eKey,
			string					eValue
			)
		{
			try
			{
				XmlElement xmlScreen = null;

				xmlScreen = CreateElement(doc, "Item");
				// Names are cut to at most 50 characters; a null name throws here and the catch
				// skips that item.
				eKey = eKey.Substring(0, Math.Min(50, eKey.Length));
				AddAttribute(doc, xmlScreen, "name", eKey);
				// InnerText escapes the value, so markup such as the <br> joins is stored as text,
				// not as child elements.
				xmlScreen.InnerText = eValue;
				xmlError.AppendChild(xmlScreen);
			}
			catch (Exception)
			{
			}
		}
		#endregion
	}
}
