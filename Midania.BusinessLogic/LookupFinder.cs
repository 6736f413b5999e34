/*
 * Finds the lookup descriptions for one field of the form a data source names, and GetLookupTable
 * flattens the first of them into a table name plus column, key and value strings.
 */
using VELRONOR;

namespace Midania.BusinessLogic
{
	public class LookupFinder
	{
		public LookupFinder(SLTMain.CaseInformation caseInfo)
		{
			m_CaseInfo = caseInfo;
		}

		//
		//	Lookups
		//
		public ILookupDescriptions Lookups(TypedRecordSetDataSource typedDS, string fieldName)
		{
			string tableName = typedDS.TableName;
			string formName = typedDS.FormName;
			IFormDescriptionProvider formDescriptionProvider = typedDS.GetFormDescriptionProvider(tableName);
			if (formDescriptionProvider != null && formName.Length != 0)
			{
				IFormDescription formDescription = formDescriptionProvider.GetFormDescription(formName);
				// ItemExists is checked before get_NamedItem, so an unknown field name returns
				// null without being fetched; any failed step along the way also yields null.
				if (formDescription != null && formDescription.Fields.ItemExists(fieldName) == true)
				{
					IFormField formField = formDescription.Fields.get_NamedItem(fieldName);

					if (formField != null)
					{
						return formDescription.get_Lookups(formField);
					}
				}
			}
			return null;
		}

		//
		//	GetLookupTable
		//
		public string GetLookupTable(TypedRecordSetDataSource typedDS, string fieldName, out string luColumnName, out string luKeyCode, out string luValue)
		{
			string luTable = string.Empty;
			luColumnName = string.Empty;
			luKeyCode = string.Empty;
			luValue = string.Empty;

			// All four outputs start empty, so a null from Lookups or a field with no lookups
			// gives empty strings; when several lookups exist, only index 0 is used.
			ILookupDescriptions lookups = this.Lookups(typedDS, fieldName);

			if ((lookups != null) && lookups.Count > 0)
			{
				ILookupDescription lookup = lookups.get_LookupDescription(0);

				luTable = lookup.LookupTable;
				luColumnName = lookup.Column;
				luKeyCode = lookup.Key;
				luValue = lookup.Value;
			}
			return luTable;
		}

		private SLTMain.CaseInformation m_CaseInfo;
	}
}
