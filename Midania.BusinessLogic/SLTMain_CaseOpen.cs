/*
 * Builds an XML listing of the cases a user and their groups can reach, checks whether a case id
 * appears among those cases, and opens a case into the session. GetCaseListing and IsCaseAvailable
 * both set up a Cases object with the same user name and groups, walk each top-level directory and
 * recurse through subdirectories, via GetCases or IsCaseAvailableInDirectory. OpenCase initializes
 * a CaseInformation, stores it in the session under "caseinfo" and records the id as the user's
 * last case.
 */
using System;
using System.Xml;
using Midania.Session;
using SLTMain;
using VELRONOR;
using Midania.Shared.Types;

namespace Midania.BusinessLogic
{
	public class CaseOpen : BusinessLogicBase
	{
		private readonly string m_UserName;
		private readonly IStringCollection m_Groups;
		public CaseOpen(string userName, IStringCollection groups)
		{
			m_UserName = userName;
			m_Groups = groups;
		}

		/// <summary>
		/// Fills caseGroups with one CaseGroup per subdirectory, each filled by recursion, and only
		/// then with the Case elements of path itself, so subgroups come before cases in every
		/// group. A case for which GetCase returns null is left out.
		/// </summary>
		private void GetCases(Cases cases, XmlDocument returnValue, XmlElement caseGroups, string path)
		{
			int numberOfSubDirectories = cases.NumberOfSubDirectories(path);
			
			for(int index = 0; index < numberOfSubDirectories; ++index)
			{
				string subDirectory = cases.SubDirectory(path, index);

				XmlElement caseGroup = CreateElement(returnValue, "CaseGroup");
				AddAttribute(returnValue, caseGroup, "name", subDirectory);
				GetCases(cases, returnValue, caseGroup, subDirectory);
				caseGroups.AppendChild(caseGroup);
			}

			int numberOfCases = cases.NumberOfCases(path);

			for(int index = 0; index < numberOfCases; ++index)
			{
				CaseInformation caseInfo = cases.GetCase(path, index);
				
				if(caseInfo != null)
				{
					XmlElement element = CreateElement(returnValue, "Case");
					AddAttribute(returnValue, element, "id", caseInfo.Path);
					// The attribute is "1" when the case password is valid and "0" otherwise, as
					// in the sample listing above.
					string passwordValid = caseInfo.PasswordIsValid() ? "1" : "0";
					AddAttribute(returnValue, element, "passwordValid", passwordValid);
					element.InnerText = caseInfo.Title;
					caseGroups.AppendChild(element);
				}
			}
		}

		[MethodDoc("Get listing of available cases",
			"<CaseListing>" +
			"<CaseGroup name=\"SampleCases\"/>" +
			"<CaseGroup name=\"ADM\">\r\n" +
			"	<CaseGroup name=\"LAW\">\r\n" +
			"		<Case id=\"ADM\\LAW\\case13.scf\" passwordValid=\"0\">Case 13 Test Case</Case>\r\n" +
			"	</CaseGroup>\r\n" +
			"	<CaseGroup name=\"FIN\">\r\n" +
			"		<Case id=\"ADM\\FIN\\case14.scf\" passwordValid=\"1\">Case 14 Test Case</Case>\r\n" +
			"	</CaseGroup>\r\n" +
			"</CaseGroup>\r\n" +
			"</CaseListing>")]
		public XmlDocument GetCaseListing()
		{
			XmlDocument returnValue = CreateDocument();

            //download lastest template settings available inside case file, 
            //if they are stored with case in database
            Midania.Utility.EL7CaseInformation.DownloadTemplates();
			
			
			Cases cases = new Cases();
			cases.UserName = m_UserName;
			cases.Groups = m_Groups;
			
			int numberDirectories = cases.NumberOfDirectories();

			XmlElement caseListing = CreateElement(returnValue, "CaseListing");
			
			// Top-level groups are named by get_RemoteGroupName(path), while nested groups in
			// GetCases use the subdirectory string itself as their name.
			for(int index = 0; index < numberDirectories; ++index)
			{
				string path = cases.Directories(index);
				XmlElement caseGroup = CreateElement(returnValue, "CaseGroup");				
				string groupName = cases.get_RemoteGroupName(path);
				AddAttribute(returnValue, caseGroup, "name", groupName);
				GetCases(cases, returnValue, caseGroup, path);
				caseListing.AppendChild(caseGroup);
			}
			
			returnValue.AppendChild(caseListing);

			return returnValue;
		}

		/// <summary>
		/// Stops at the first directory holding a match and returns false when there are no
		/// directories or no case matches.
		/// </summary>
		public bool IsCaseAvailable(string caseId)
		{
			bool returnValue = false;

			Cases cases = new Cases();
			cases.UserName = m_UserName;
			cases.Groups = m_Groups;
			
			int numberDirectories = cases.NumberOfDirectories();

			for(int index = 0; index < numberDirectories && !returnValue; ++index)
			{
				string path = cases.Directories(index);

				returnValue = IsCaseAvailableInDirectory(cases, caseId, path);
			}

			return returnValue;
		}

		/// <summary>
		/// Looks through subdirectories before the cases of path. The !returnValue guard on both
		/// loops skips all further work once a match is found. The comparison lowercases both sides
		/// with the current culture, so "ADM\LAW\Case13.scf" matches "adm\law\case13.scf".
		/// </summary>
		private bool IsCaseAvailableInDirectory(Cases cases, string caseId, string path)
		{
			bool returnValue = false;

			int numberOfSubDirectories = cases.NumberOfSubDirectories(path);
			
			for(int index = 0; index < numberOfSubDirectories && !returnValue; ++index)
			{
				string subDirectory = cases.SubDirectory(path, index);

				returnValue = IsCaseAvailableInDirectory(cases, caseId, subDirectory);
			}

			var culture = CultureFormatProvider.Instance().Culture;
			int numberOfCases = cases.NumberOfCases(path);

			for(int index = 0; index < numberOfCases && !returnValue; ++index)
			{
				CaseInformation caseInfo = cases.GetCase(path, index);
				
				if(caseInfo != null)
				{
					string casePath = caseInfo.Path;
					returnValue = casePath.ToLower(culture) == caseId.ToLower(culture);
				}
			}

			return returnValue;
		}

		/// <summary>
		/// The case is initialized and stored in the session whatever the password state. The
		/// return value only reports whether its password is valid.
		/// </summary>
		public bool OpenCase(Midania.Session.SessionInfo session, string caseId)
		{
			CaseInformation caseInformation = new CaseInformation();
			caseInformation.Path = caseId;
			caseInformation.UserName = m_UserName;
			caseInformation.Groups = m_Groups;
			caseInformation.SessionId = session.SessionID;
			caseInformation.Initialize();
			session["caseinfo"] = caseInformation;

			Settings globalSetting = caseInformation.SettingsGlobal(m_UserName);
			// Saved in the user's global settings under "LastCase", so the id is recorded even
			// when false is returned.
			globalSetting.set_Key("LastCase", caseId);

			return caseInformation.PasswordIsValid();
		}

	}
}
