/*
 * Resolves which form, and from it which table, counts as the core one for the current user of a
 * case. GetFormName reads the user's CoreFormName setting and, when that is empty, scans the
 * case's viewable forms to pick one. GetTableName() maps that form to its table through the
 * form-name overload, and falls back to the CoreTableName setting only when no form name resolves
 * at all. SetFormName writes the key that GetFormName reads first, and every method reads through
 * the CaseInformation given to the constructor.
 */
using System;
using VELRONOR;

namespace Midania.BusinessLogic
{
	public class CoreFormTableFinder
	{
		public CoreFormTableFinder(SLTMain.CaseInformation caseInfo)
		{
			m_CaseInfo = caseInfo;
		}

		//
		//	SetFormName
		//
		public void SetFormName(string formName)
		{
			string userName = m_CaseInfo.UserName;
			SLTMain.ISettings settings = m_CaseInfo.SettingsCase(userName);
			settings.set_Key("CoreFormName", formName);
		}

		//
		//	GetFormName
		//
		public string GetFormName()
		{
			string userName = m_CaseInfo.UserName;
			SLTMain.ISettings settings = m_CaseInfo.SettingsCase(userName);
			string formName = settings.get_Key("CoreFormName");
			// Only an empty stored value triggers the scan; a stored name is returned as is,
			// without checking that it still names a viewable form.
			if (formName.Length == 0)
			{
				System.Globalization.CultureInfo culture = CultureFormatProvider.Instance().Culture;
				SLTMain.ViewableFormCollection viewableForms = 	m_CaseInfo.ViewableFormCollection();
				int iViewableFormCount = viewableForms.NumberOfViewableForms(m_CaseInfo);
				string	firstFoundFormName = string.Empty;
				string	stdTableFormName = string.Empty;
				bool	bEtableFormFound = false;
				// The loop stops at the first form whose table is "e-table", compared after
				// lowering with the configured culture so "E-Table" matches. While scanning it
				// remembers the first form seen and the last StdTable form. Example: A(stdtable),
				// B(other), C(e-table) gives C; with only A and B, A wins as the StdTable form.
				for (int iViewableForm = 0; (iViewableForm < iViewableFormCount) && (false == bEtableFormFound); iViewableForm++)
				{
					SLTMain.ViewableForm viewableForm = viewableForms[iViewableForm];
					if (firstFoundFormName.Length == 0)
					{
						firstFoundFormName = viewableForm.Name;
					}
					if (viewableForm.Table.ToLower(culture).Equals("e-table"))
					{
						bEtableFormFound = true;
						formName = viewableForm.Name;
					}
					else if (viewableForm.Table.ToLower(culture).Equals("stdtable"))
					{
						stdTableFormName = viewableForm.Name;
					}
				}
				// Priority after the scan is e-table, then StdTable, then the first viewable form;
				// with no viewable forms the result stays empty.
				if (formName.Length == 0)
				{
					//	If there's no e-table form, use StdTable if there is one.
					if (stdTableFormName.Length != 0)
					{
						formName = stdTableFormName;
					}
					else
					{
						formName = firstFoundFormName;
					}
				}
			}
			return formName;
		}

		//
		//	GetTableName
		//
		public string GetTableName()
		{
			string tableName = string.Empty;
			string formName = GetFormName();
			// CoreTableName is consulted only when no form name resolves; otherwise the table
			// comes from the matching viewable form, and is empty if the name matches none.
			if (formName.Length == 0)
			{
				string userName = m_CaseInfo.UserName;
				SLTMain.ISettings settings = m_CaseInfo.SettingsCase(userName);
				tableName = settings.get_Key("CoreTableName");
			}
			else
			{
				tableName = GetTableName(formName);
			}
			return tableName;
		}

		//
		//	GetTableName
		//
		public string GetTableName(string formName)
		{
			string tableName = string.Empty;
			SLTMain.ViewableFormCollection viewableForms = 	m_CaseInfo.ViewableFormCollection();
			int iViewableFormCount = viewableForms.NumberOfViewableForms(m_CaseInfo);
			bool	bEtableFormFound = false;
			// The flag, despite its name, marks any name match and ends the loop at the first form
			// whose Name compares equal to formName (culture-sensitive and case-sensitive
			// CompareTo); no match leaves the result empty.
			for (int iViewableForm = 0; (iViewableForm < iViewableFormCount) && (false == bEtableFormFound); iViewableForm++)
			{
				SLTMain.ViewableForm viewableForm = viewableForms[iViewableForm];
				if (viewableForm.Name.CompareTo(formName) == 0)
				{
					bEtableFormFound = true;
					tableName = viewableForm.Table;
				}
			}
			return tableName;
		}

		private SLTMain.CaseInformation m_CaseInfo;
	}
}
