using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Xml;

using Midania.Xml;
using SLTMain;
using VELRONOR;

namespace Midania.BusinessLogic
{
	/// <summary>
	/// The record form: the XML of one record of a data source (rendered by Form.xslt), and the
	/// saving of the values entered into the form or the grid.
	/// </summary>
	public class EditForm : BusinessLogicBase
	{
		/// <summary>
		/// No position asked for: the form shows the record the data source is on.
		/// </summary>
		public const int InvalidPosition = -1;

		private string m_FormName = string.Empty;

		public EditForm()
		{
		}

		/// <param name="caseInfo">The open case.</param>
		/// <param name="dataSource">The data source the form shows.</param>
		/// <param name="formName">The form whose fields are shown; empty for all fields of the table.</param>
		public EditForm(CaseInformation caseInfo, IDataSource dataSource, string formName)
		{
			if (formName != null)
			{
				m_FormName = formName;
			}
		}

		/// <summary>
		/// Saves the values into the record the data source is on, or into a new record.
		/// Throws FieldUniqueException or FieldFormatException for a value the table refuses.
		/// </summary>
		public bool SaveEditForm(IDataSource dataSource, string[] fieldNames, string[] fieldValues, string user,
			bool addNew, bool oldHotFact, bool newHotFact)
		{
			// The third flag tells Save whether the hot-fact state changed, e.g. false → true
			// passes true, true. An unchanged state passes false.
			return dataSource.Save(fieldNames, fieldValues, addNew, oldHotFact != newHotFact, newHotFact);
		}

		/// <summary>
		/// The form of a record.
		/// </summary>
		/// <param name="nextPrevious">"next" or "prev": the record after or before the one the data source
		/// is on; "add": an empty form for a new record; otherwise the record at position, or the current
		/// one if position is InvalidPosition.</param>
		/// <param name="stacked">Fields shown one under the other; set when there is no form to lay them out.</param>
		public XmlDocument GetEditForm(IDataSource dataSource, string nextPrevious, int position, string user,
			ref bool stacked)
		{
			// "add" never moves the data source, and position is only used when nextPrevious is
			// none of "next", "prev" or "add".
			bool addNew = nextPrevious == "add";
			if (nextPrevious == "next")
			{
				dataSource.MoveNext();
			}
			else if (nextPrevious == "prev")
			{
				dataSource.MovePrevious();
			}
			else if (!addNew && position != InvalidPosition)
			{
				dataSource.Move(position);
			}

			return CreateFormDocument(dataSource, addNew, ref stacked);
		}

		/// <summary>
		/// The form of the current record showing the values the user entered (which did not validate)
		/// instead of the stored ones.
		/// </summary>
		public XmlDocument GetEditForm(IDataSource dataSource, string[] fieldNames, string[] fieldValues, string user,
			ref bool stacked)
		{
			// The form of the current record is built first, and then each entered value
			// overwrites the stored one.
			XmlDocument formDocument = CreateFormDocument(dataSource, false, ref stacked);
			CultureInfo culture = CultureFormatProvider.Instance().Culture;
			string multiEntryType = Enum.GetName(typeof(FieldTypeEnum), FieldTypeEnum.SEFT_MultiEntry);

			// fieldValues must be at least as long as fieldNames, because both are read at index
			// i.
			for (int i = 0; i < fieldNames.Length; i++)
			{
				// The name is lower-cased before matching, so only a lower-case @name attribute in
				// the XML matches.
				string fieldPath = "/Databases/Recordset/Fields/Field[@name=" +
					XPathEncodeAttribute(fieldNames[i].ToLower(culture)) + "]";
				XmlElement field = formDocument.SelectSingleNode(fieldPath) as XmlElement;
				if (field == null)
				{
					// A name that is not on the form is skipped silently, and so is one with no
					// value element below.
					continue;
				}

				// The value is found through the field's pos attribute in the single row.
				string valuePath = "/Databases/Rows/Row/Value[@pos=" + XPathEncodeAttribute(field.GetAttribute("pos")) + "]";
				XmlElement value = formDocument.SelectSingleNode(valuePath) as XmlElement;
				if (value == null)
				{
					continue;
				}

				string fieldValue = fieldValues[i];
				if (field.GetAttribute("dataType") == multiEntryType)
				{
					// one <Item> per entry, as the stored values are written
					string[] entries = (fieldValue.IndexOf("<Item>") < 0) ?
						new string[] { fieldValue } : FieldTypeFormat.MultiEntryToStringArray(fieldValue);
					// The stored items are cleared first so they do not stay beside the entered
					// ones.
					value.InnerText = string.Empty;
					foreach (string entry in entries)
					{
						if (entry.Length != 0)
						{
							XmlElement item = CreateElement(formDocument, "Item");
							item.InnerText = entry;
							value.AppendChild(item);
						}
					}
				}
				else
				{
					value.InnerText = fieldValue;
				}
			}

			return formDocument;
		}

		// The data source's XML of its current record (no record for a new one) over the form's fields,
		// with the form's name and layout on the root.
		private XmlDocument CreateFormDocument(IDataSource dataSource, bool addNew, ref bool stacked)
		{
			StringCollection fields = GetFormFields(dataSource);
			// Without a usable form, every field of the table is shown and the layout is stacked.
			if (fields == null)
			{
				stacked = true;
				fields = dataSource.GetAllFields();
			}

			XmlDocument formDocument = CreateDocument();
			RecordSetXmlGenerator generator = dataSource.GetRecordsetXmlGenerator(null, false, fields);
			generator.GenerateRecordSetXml(formDocument, addNew ? 0 : 1);

			XmlElement root = formDocument.DocumentElement;
			AddAttribute(formDocument, root, "formName", m_FormName);
			AddAttribute(formDocument, root, "stacked", stacked ? "1" : "0");
			AddAttribute(formDocument, root, "addNew", addNew ? "1" : "0");
			return formDocument;
		}

		// The fields of the form, in the form's order; null if the data source has no such form.
		private StringCollection GetFormFields(IDataSource dataSource)
		{
			// Only a typed record-set source has forms. Every missing step returns null, which
			// makes the caller stack all fields.
			TypedRecordSetDataSource typedDataSource = dataSource as TypedRecordSetDataSource;
			if (typedDataSource == null || m_FormName.Length == 0)
			{
				return null;
			}

			IFormDescriptionProvider formDescriptionProvider =
				typedDataSource.GetFormDescriptionProvider(dataSource.TableName);
			if (formDescriptionProvider == null)
			{
				return null;
			}

			IFormDescription formDescription = formDescriptionProvider.GetFormDescription(m_FormName);
			if (formDescription == null)
			{
				return null;
			}

			StringCollection fields = new StringCollection();
			IFormFieldCollection formFields = formDescription.Fields;
			for (int i = 0; i < formFields.Count; i++)
			{
				fields.Add(formFields.get_Item(i).Name);
			}
			return fields;
		}
	}
}
