using System;
using System.Globalization;
using System.Xml;

using Midania.Session;
using SLTMain;
using VELRONOR;

namespace Midania.BusinessLogic
{
	/// <summary>
	/// The entries of a lookup table: a shortcut and the value it stands for. A lookup table is a table
	/// of the case database; the lookup description of the field it belongs to names its shortcut (key)
	/// and value columns.
	/// </summary>
	public class Lookups : BusinessLogicBase
	{
		public Lookups()
		{
		}

		/// <summary>
		/// The entries of the lookup table, by shortcut (rendered by Lookup.xslt).
		/// </summary>
		/// <param name="formDataSource">The data source whose form holds the field; the core database if null.</param>
		/// <param name="application">Passed to the data source that reads the lookup table.</param>
		public XmlDocument GetLookups(SessionInfo session, string lookupName, string fieldName,
			TypedRecordSetDataSource formDataSource, ApplicationInfo application)
		{
			// Reads the key that MidaniaSessionKey.CaseInformation names. If the session holds
			// nothing of that type under it, caseInfo is null.
			CaseInformation caseInfo = session["caseinfo"] as CaseInformation;
			if (formDataSource == null)
			{
				formDataSource = new CoreDatabase(caseInfo);
			}

			string keyColumn, valueColumn;
			// Throws unless lookupName is one of the field's lookup tables, so only a table the
			// form describes is ever opened.
			GetLookupColumns(caseInfo, formDataSource, lookupName, fieldName, out keyColumn, out valueColumn);
			TypedRecordSetDataSource lookupTable = OpenLookupTable(caseInfo, lookupName, keyColumn);
			lookupTable.WBApplication = application;

			XmlDocument lookupDocument = CreateDocument();
			XmlElement lookupsElement = CreateElement(lookupDocument, "Lookups");
			AddAttribute(lookupDocument, lookupsElement, "table", lookupName);
			AddAttribute(lookupDocument, lookupsElement, "field", fieldName);

			FieldValueFormatInfo formatInfo = new FieldValueFormatInfo(caseInfo);
			// An empty table still yields a Lookups element, just with no Entry children.
			if (lookupTable.MoveFirst() && !lookupTable.EOF())
			{
				do
				{
					XmlElement entryElement = CreateElement(lookupDocument, "Entry");
					AddAttribute(lookupDocument, entryElement, "shortcut", lookupTable.GetFieldValue(keyColumn, formatInfo));
					AddAttribute(lookupDocument, entryElement, "value", lookupTable.GetFieldValue(valueColumn, formatInfo));
					lookupsElement.AppendChild(entryElement);
				}
				while (lookupTable.MoveNext());
			}

			lookupDocument.AppendChild(lookupsElement);
			return lookupDocument;
		}

		/// <summary>
		/// Adds an entry. False if the table already has an entry with this shortcut.
		/// </summary>
		public bool AddLookupItem(SessionInfo session, string lookupName, string fieldName, string shortcut, string value)
		{
			CaseInformation caseInfo = session["caseinfo"] as CaseInformation;
			string keyColumn, valueColumn;
			// Add, edit and delete always take the columns from the core database's form, whatever
			// data source the entries were listed from.
			GetLookupColumns(caseInfo, new CoreDatabase(caseInfo), lookupName, fieldName, out keyColumn, out valueColumn);
			TypedRecordSetDataSource lookupTable = OpenLookupTable(caseInfo, lookupName, keyColumn);

			// The shortcut is matched ignoring case, so "ab" blocks adding "AB".
			if (MoveToEntry(lookupTable, caseInfo, keyColumn, shortcut, valueColumn, null))
			{
				return false;
			}

			lookupTable.Save(new string[] { keyColumn, valueColumn }, new string[] { shortcut, value }, true, false, false);
			return true;
		}

		/// <summary>
		/// Changes an entry. False if another entry already has the new shortcut.
		/// </summary>
		public bool EditLookupItem(SessionInfo session, string lookupName, string fieldName,
			string oldShortcut, string oldValue, string shortcut, string value)
		{
			CaseInformation caseInfo = session["caseinfo"] as CaseInformation;
			string keyColumn, valueColumn;
			GetLookupColumns(caseInfo, new CoreDatabase(caseInfo), lookupName, fieldName, out keyColumn, out valueColumn);
			TypedRecordSetDataSource lookupTable = OpenLookupTable(caseInfo, lookupName, keyColumn);

			CultureInfo culture = CultureFormatProvider.Instance().Culture;
			// This check is skipped when the shortcut is unchanged or differs only in case.
			// Otherwise it would find the entry being edited and refuse every such edit.
			if (string.Compare(shortcut, oldShortcut, true, culture) != 0 &&
				MoveToEntry(lookupTable, caseInfo, keyColumn, shortcut, valueColumn, null))
			{
				return false;
			}

			// Must come last because Save writes to the current row and MoveToEntry moves the
			// cursor. Matching oldValue as well means an entry whose value changed in the meantime
			// counts as gone.
			if (!MoveToEntry(lookupTable, caseInfo, keyColumn, oldShortcut, valueColumn, oldValue))
			{
				throw new WebBlazeException("The lookup entry \"" + oldShortcut + "\" no longer exists.", true);
			}

			lookupTable.Save(new string[] { keyColumn, valueColumn }, new string[] { shortcut, value }, false, false, false);
			return true;
		}

		/// <summary>
		/// Deletes an entry.
		/// </summary>
		public void DeleteLookupItem(SessionInfo session, string lookupName, string fieldName, string shortcut, string value)
		{
			CaseInformation caseInfo = session["caseinfo"] as CaseInformation;
			string keyColumn, valueColumn;
			GetLookupColumns(caseInfo, new CoreDatabase(caseInfo), lookupName, fieldName, out keyColumn, out valueColumn);
			TypedRecordSetDataSource lookupTable = OpenLookupTable(caseInfo, lookupName, keyColumn);

			// Needs both the shortcut (any case) and the exact value to match. With no match,
			// nothing is deleted and no error is raised.
			if (MoveToEntry(lookupTable, caseInfo, keyColumn, shortcut, valueColumn, value))
			{
				lookupTable.DeleteCurrentRow();
			}
		}

		// The shortcut and value columns of the lookup table, from the lookup description of the
		// field in the data source's form.
		private void GetLookupColumns(CaseInformation caseInfo, TypedRecordSetDataSource formDataSource,
			string lookupName, string fieldName, out string keyColumn, out string valueColumn)
		{
			keyColumn = string.Empty;
			valueColumn = string.Empty;

			CultureInfo culture = CultureFormatProvider.Instance().Culture;
			LookupFinder lookupFinder = new LookupFinder(caseInfo);
			ILookupDescriptions lookups = lookupFinder.Lookups(formDataSource, fieldName);
			int count = (lookups != null) ? lookups.Count : 0;
			for (int i = 0; i < count; i++)
			{
				ILookupDescription lookup = lookups.get_LookupDescription(i);
				// The table name is matched ignoring case, and the first match wins.
				if (string.Compare(lookup.LookupTable, lookupName, true, culture) == 0)
				{
					keyColumn = lookup.Key;
					valueColumn = lookup.Value;
					return;
				}
			}

			// Also thrown when the field has no lookup descriptions at all.
			throw new WebBlazeException("The field " + fieldName + " has no lookup table " + lookupName + ".", true);
		}

		// All entries of the lookup table, by shortcut.
		private TypedRecordSetDataSource OpenLookupTable(CaseInformation caseInfo, string lookupName, string keyColumn)
		{
			CoreDatabase lookupTable = new CoreDatabase(caseInfo, false);
			lookupTable.TableName = lookupName;
			// Sorted ascending by the shortcut column, so entries come out in shortcut order.
			lookupTable.Query(new QueryParameters(string.Empty, keyColumn, QueryParameters.DataSourceSortOrder.sortAscending));
			return lookupTable;
		}

		// Moves to the entry with the shortcut (and the value, unless null); false if there is none.
		private bool MoveToEntry(TypedRecordSetDataSource lookupTable, CaseInformation caseInfo,
			string keyColumn, string shortcut, string valueColumn, string value)
		{
			CultureInfo culture = CultureFormatProvider.Instance().Culture;
			FieldValueFormatInfo formatInfo = new FieldValueFormatInfo(caseInfo);
			if (lookupTable.MoveFirst() && !lookupTable.EOF())
			{
				do
				{
					// The shortcut ignores case under the current culture, while the value must
					// match exactly. The scan stops on the first match and leaves the cursor
					// there.
					if (string.Compare(lookupTable.GetFieldValue(keyColumn, formatInfo), shortcut, true, culture) == 0 &&
						(value == null || lookupTable.GetFieldValue(valueColumn, formatInfo) == value))
					{
						return true;
					}
				}
				while (lookupTable.MoveNext());
			}
			return false;
		}
	}
}
