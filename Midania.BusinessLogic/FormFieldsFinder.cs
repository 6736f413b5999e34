/*
 * Lists the field names of the form a data source names, looked up through the form description
 * provider for that source's table.
 */
using System.Collections.Specialized;
using System.Web;
using VELRONOR;

namespace Midania.BusinessLogic
{
	public class FormFieldsFinder
	{
		public FormFieldsFinder(SLTMain.CaseInformation caseInfo)
		{
			m_CaseInfo = caseInfo;
		}

		//
		//	GetFieldsForForm
		//
		public StringCollection GetFieldsForForm(TypedRecordSetDataSource typedDS)
		{
			StringCollection fieldsCollection = null;
			string tableName = typedDS.TableName;
			string formName = typedDS.FormName;
			IFormDescriptionProvider formDescriptionProvider = typedDS.GetFormDescriptionProvider(tableName);
			// The result is null when there is no provider or the form name is empty, but an empty
			// collection when the form is not found or has no fields; null items are skipped and
			// field order is kept.
			if (formDescriptionProvider != null && formName.Length != 0)
			{
				fieldsCollection = new StringCollection();

				IFormDescription formDescription = formDescriptionProvider.GetFormDescription(formName);
				if (formDescription != null)
				{
					IFormFieldCollection formFields = formDescription.Fields;
					if (formFields != null)
					{
						int	numFields = formFields.Count;
						for (int i = 0; i < numFields; i++)
						{
							IFormField formField = formFields.get_Item(i);
							if (formField != null)
							{
								fieldsCollection.Add(formField.Name);
							}
						}
					}
				}
			}
			return fieldsCollection;
		}

		private SLTMain.CaseInformation m_CaseInfo;
	}
}
