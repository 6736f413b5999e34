/*
 * Writes search-result rows in groups that share a sort value, with hits highlighted by a fresh
 * XML highlighter. AddPreRowData counts the rows and, when there are any, moves to the first one.
 * Rows are then written only through AddCurrentRow or AddCurrentEmailRow, since AddRows throws.
 * Each call writes rows while their sort value matches LastSortValue. The sort value comes from a
 * date column, a canonical column or the exploded issue value, depending on the sort settings.
 */
using System;
using System.Xml;
using System.Collections.Specialized;
using SLTMain;
using BELDEVIK;
using Midania.BusinessLogic;

namespace Midania.Xml
{
	public class SearchResultsRecordSetXmlGenerator : HighlightRecordSetXmlGenerator
	{
		// --------------------------------------------------------------------------------
		// Private fields
		// --------------------------------------------------------------------------------

		private SearchSortFieldEnum m_SortField = SearchSortFieldEnum.enDocDate;
		SearchSortOrderEnum m_SortOrder;
		SearchSortExplodedEnum m_SortExploded;
		FieldValueFormatInfo m_DateFormatInfo;

		/// <summary>
		/// When empty, no column is read: a canonical sort yields an empty value and a date sort
		/// yields "No Date".
		/// </summary>
		string m_SortColumn = String.Empty;
		/// <summary>
		/// Only ever set by a caller; both row-writing loops compare the next row's sort value
		/// against it.
		/// </summary>
		string m_LastSortValue = String.Empty;
		string m_TableName = String.Empty;


		// --------------------------------------------------------------------------------
		// Constructors and Destructors
		// --------------------------------------------------------------------------------

		public SearchResultsRecordSetXmlGenerator(
			CaseInformation caseInfo,
			IDataSource dataSource,
			StringCollection fields,
			DefaultQuery query,
			string sortColumn,
			SearchSortFieldEnum  sortField,
			SearchSortOrderEnum  sortOrder,
			SearchSortExplodedEnum sortExploded
			) : base(caseInfo, dataSource, fields, query)
		{
			m_SortField = sortField;
			m_SortOrder = sortOrder;
			m_SortExploded = sortExploded;
			m_SortColumn = sortColumn;

			m_DateFormatInfo = new FieldValueFormatInfo(m_CaseInfo);
			// Date formatting is initialised once for the case and reused by GetSortValue for
			// every date sort.
			m_DateFormatInfo.m_DateFormat.Initialize(m_CaseInfo, true);
		}

		// --------------------------------------------------------------------------------
		// Overriden methods
		// --------------------------------------------------------------------------------

		protected override TextHighlighter TextHighlighter
		{
			get
			{
				// Returns a new XmlHighlighter on every access instead of caching it like the base
				// property.
				return new XmlHighlighter();
			}
		}

		
		protected override void AddPreRowData(SearchResultManager searchResultManager, XmlTextWriter xmlTextWriter, int numberOfElements)
		{
			// A value of -1 means the count is unknown, so it is read from the data source.
			// Positioning and the field element are skipped when the set is empty.
			if (numberOfElements == -1)
			{
				numberOfElements = m_DataSource.Count();
				if (numberOfElements != 0)
				{
					m_DataSource.MoveFirst();
					searchResultManager.AddMaxDatabaseRowsReturned(m_DataSource.MaximumRowsReturned());
					AddFieldElementToSearchResultManager(searchResultManager);
				}
			}
			m_TableName = m_DataSource.TableName;
		}

		protected override void AddRows(SearchResultManager searchResultManager, XmlTextWriter xmlTextWriter, int numberOfElements, bool resetRecordSetPosition)
		{
			// Rows must be written through AddCurrentRow or AddCurrentEmailRow.
			throw new System.Exception("AddRows should not be called here");
		}


		public void AddCurrentRow(SearchResultManager searchResultManager, XmlTextWriter xmlTextWriter, out bool bFoundEOF, ref int hitCount)
		{
			// If the source is already at EOF, nothing is written and bFoundEOF stays false.
			bFoundEOF = false;

			if (!m_DataSource.EOF())
			{
				System.Globalization.CultureInfo ci = Midania.BusinessLogic.CultureFormatProvider.Instance().Culture;
				FieldValueFormatInfo fieldValueFormatInfo = new FieldValueFormatInfo(m_CaseInfo);

				string sortValue = GetSortValue();
				// The record set id, formatted with the current culture, is passed as the same
				// flags value for every row in this call.
				string redactionFlags = m_DataSource.RecordSetId.ToString(ci);
				bool bRedacted;

				// The current row is always written, even if its value differs from LastSortValue.
				// For sort values A, A, B with LastSortValue A, rows 1 and 2 are written and row 3
				// is left current for the next call.
				do
				{
					hitCount++;

					searchResultManager.BeginExcerpt(xmlTextWriter);
					bRedacted = AddRowElement(searchResultManager, xmlTextWriter, hitCount, fieldValueFormatInfo);
					searchResultManager.AddDatabaseRow(xmlTextWriter, sortValue, bRedacted, redactionFlags);
					
					bFoundEOF = !m_DataSource.MoveNext();
					// This reads the next row's value: it decides whether the loop continues and
					// labels that row if it is written.
					sortValue = GetSortValue();

				}
				while (sortValue == m_LastSortValue && !bFoundEOF);
			}
		}
	
	    /// <summary>
	    /// Works like AddCurrentRow, but each row is written by AddEmailRowElement with the given
	    /// eDocId.
	    /// </summary>
	    public void AddCurrentEmailRow(SearchResultManager searchResultManager, XmlTextWriter xmlTextWriter, out bool bFoundEOF, ref int hitCount, String eDocId)
		{
			bFoundEOF = false;

			if (!m_DataSource.EOF())
			{
				System.Globalization.CultureInfo ci = Midania.BusinessLogic.CultureFormatProvider.Instance().Culture;
				FieldValueFormatInfo fieldValueFormatInfo = new FieldValueFormatInfo(m_CaseInfo);

				string sortValue = GetSortValue();
				string redactionFlags = m_DataSource.RecordSetId.ToString(ci);
				bool bRedacted;

				do
				{
					hitCount++;

					searchResultManager.BeginExcerpt(xmlTextWriter);
					bRedacted = AddEmailRowElement(searchResultManager, xmlTextWriter, hitCount, fieldValueFormatInfo, eDocId);
					searchResultManager.AddDatabaseRow(xmlTextWriter, sortValue, bRedacted, redactionFlags);
					
					bFoundEOF = !m_DataSource.MoveNext();
					sortValue = GetSortValue();

				}
				while (sortValue == m_LastSortValue && !bFoundEOF);
			}
		}

		/// <summary>
		/// Lets a caller read the current row's sort value, for example to set LastSortValue.
		/// </summary>
		public string GetCurrentSortValue()
		{
			return GetSortValue();
		}

		#region Attributes

		public string LastSortValue
		{
			get { return m_LastSortValue; }
			set { m_LastSortValue = value; }
		}

		#endregion

		// --------------------------------------------------------------------------------
		// Private (Protected) helper methods
		// --------------------------------------------------------------------------------

		protected string GetSortValue()
		{
			string sortValue = String.Empty;

			switch (m_SortField)
			{
				case SearchSortFieldEnum.enCanonical:
					if (m_SortColumn.Length > 0)
					{
						// Uses default formatting and gets no placeholder when empty.
						sortValue = m_DataSource.GetFieldValue(m_SortColumn, new FieldValueFormatInfo(m_CaseInfo));
					}
					break;

				case SearchSortFieldEnum.enDocDate:
				// Any sort field not listed here is treated as a date sort.
				default:
					if (m_SortColumn.Length > 0)
					{
						sortValue = m_DataSource.GetFieldValue(m_SortColumn, m_DateFormatInfo);
					}

					if (sortValue.Length == 0)
					{
						sortValue = "No Date";
					}
					break;

				case SearchSortFieldEnum.enIssues:
					if (m_SortExploded == SearchSortExplodedEnum.srchSortExplodedStandard)
					{
						sortValue = m_DataSource.GetExplodedSortValue();
						if (sortValue.Length == 0)
						{
							sortValue = "No Issue";
						}
					}
					else
					{
						// Non-standard exploding gives every row the same label, so all rows fall
						// into one group.
						sortValue = "Database Records";
					}
					break;
			}
			return sortValue;
		}
	}
}
