/*
 * Turns a typed record set's tally of one column into an XML document with one Tally element
 * holding an Item per distinct value. Each Item carries its index, a grouped count, a display
 * value and a search expression. Date, time and currency values are re-parsed with the case's
 * formats. For dates, the display value uses the format from ConfigureTallyFormatInfo, and the
 * search value drops the date parts the tally flags exclude. The out parameters return the number
 * of distinct values and the sum of their counts.
 */
namespace Midania.BusinessLogic
{
	using System;
	using System.Xml;
	using SLTMain;
	using VELRONOR;
	using System.Globalization;

	public class Tally:BusinessLogicBase
	{
		/// <summary>
		/// Bit masks tested against the DateTallyEnum value cast to int; a cleared bit makes that
		/// date part be set to -1 in the search value.
		/// </summary>
		private const int TallyMonthFlag = 1;
		private const int TallyDayFlag = 2;
		private const int TallyYearFlag = 4;

		public Tally()
		{

		}

		public XmlDocument GetTallyResults(TypedRecordSetDataSource typedDS, string columnName, DateTallyEnum eDateTally, CaseInformation caseInfo, out int tallyCount, out int summaryCount)
		{
			// Both counts stay 0 and the document stays without a Tally element when the record
			// set's Tally returns null.
			summaryCount = 0;
			tallyCount = 0;
			XmlDocument xmlResults = CreateDocument();
			ITallyResults iTallyResults = typedDS.Tally(columnName, eDateTally);
			if (iTallyResults != null) 
			{
				CultureInfo ci = CultureFormatProvider.Instance().Culture;
				// Filtering the search for Image exists or fails matching 
				bool searchIfExists = (columnName.ToLower(ci).CompareTo("#ocr") == 0)
					|| (columnName.ToLower(ci).CompareTo("#image") == 0) ;
				FieldTypeEnum fieldType = typedDS.GetFieldType(columnName);
				XmlElement tallyElement = CreateElement(xmlResults, "Tally");
				int count;
				string value, searchValue;
				bool ignoreDay = ((int)eDateTally & TallyDayFlag) == 0;
				bool ignoreMonth = ((int)eDateTally & TallyMonthFlag) == 0;
				bool ignoreYear = ((int)eDateTally & TallyYearFlag) == 0;
				FieldValueFormatInfo formatInfo = new FieldValueFormatInfo(caseInfo);
				FieldValueFormatInfo formatTallyInfo = ConfigureTallyFormatInfo(caseInfo, eDateTally);

				tallyCount = iTallyResults.Count;
				for (int i = 0; i < tallyCount; ++i) 
				{
					XmlElement item = CreateElement(xmlResults, "Item");
					iTallyResults.GetItem(i, out value, out count);
					AddAttribute(xmlResults, item, "id", i.ToString(ci));
					// With "#,#", 1234 gives "1,234" under a culture that uses comma grouping, and
					// a count of 0 gives an empty string.
					AddAttribute(xmlResults, item, "count", count.ToString("#,#", ci));
					searchValue = value;
					if (value.Length != 0)
					{
						switch(fieldType)
						{
							case FieldTypeEnum.SEFT_Date:
							case FieldTypeEnum.SEFT_DateTime:
								// Search value: the parts not covered by the tally flags are set
								// to -1 before re-formatting with the case format; an unparseable
								// date keeps its raw text.
								VELRONOR.IFuzzyDate date = FieldTypeFormat.ParseDate(searchValue, formatInfo);
								if (date != null)
								{
									if (ignoreDay) date.Day = -1;
									if (ignoreMonth) date.Month = -1;
									if (ignoreYear) date.Year = -1;
									searchValue = FieldTypeFormat.FormatDate(date, formatInfo);
								}
								// Display value is parsed with the case format but formatted with
								// the tally format, such as "MMM-YYYY" for a month tally.
								VELRONOR.IFuzzyDate formatDate = FieldTypeFormat.ParseDate(value, formatInfo);
								if (formatDate != null)
								{
									value = FieldTypeFormat.FormatDate(formatDate, formatTallyInfo);
								}
								break;
							case FieldTypeEnum.SEFT_Time:
								VELRONOR.IFuzzyTime time = FieldTypeFormat.ParseTime(searchValue, formatInfo);
								value = FieldTypeFormat.FormatTime(time, formatInfo);
								searchValue = value;
								break;
							case FieldTypeEnum.SEFT_Currency:
								searchValue = value;
								decimal vcurrency = FieldTypeFormat.ParseCurrency(value);
								value = FieldTypeFormat.FormatCurrency(vcurrency, formatInfo);
								// The search value uses a fixed two-decimal form, so 1234.5
								// becomes "1234.50" while the display value follows the case's
								// currency format.
								searchValue = vcurrency.ToString("#0.00", ci);
								break;
						}
					}
					if (searchIfExists) 
					{
						searchValue = value.Length == 0 ? " fails" : " exists";
					}
					else
					{
						// Embedded quotes are escaped with ^, so 12"x becomes  eq "12^"x", and
						// blank or whitespace-only values search with " fails".
						if (searchValue.Trim().Length > 0)
						{
							searchValue = searchValue.Replace("\"", "^\"");
							searchValue = " eq \"" + searchValue + "\"";
						}
						else
							searchValue = " fails";
					}
					AddAttribute(xmlResults, item, "value", value);
					AddAttribute(xmlResults, item, "searchValue", searchValue);
					tallyElement.AppendChild(item);				
					summaryCount += count;
				}
				xmlResults.AppendChild(tallyElement);
			}
			return xmlResults;
		}

		/// <summary>
		/// Year tallies show only "YYYY", while month tallies keep the month style, the delimiter
		/// and the year width of the case's default date format. Any other tally value leaves the
		/// case format unchanged. The object changed here is a fresh instance, so the caller's own
		/// formatInfo is unaffected.
		/// </summary>
		private Midania.BusinessLogic.FieldValueFormatInfo 
			ConfigureTallyFormatInfo(CaseInformation caseInfo, DateTallyEnum eDateTally)
		{
			FieldValueFormatInfo formatInfo = new FieldValueFormatInfo(caseInfo);
			switch(eDateTally)
			{
				case DateTallyEnum.SDT_Year:
					formatInfo.m_DateFormat.m_FormatDefaultDate = "YYYY";
					break;
				case DateTallyEnum.SDT_Month:
					string formatYear = "YY";
					if (formatInfo.m_DateFormat.m_FormatDefaultDate.IndexOf("YYYY") != -1)
						formatYear = "YYYY";
					string monthFormat = "MM";
					// "MMM+" is checked before "MMM" so the longer token is not cut short.
					// Example: "DD-MMM-YYYY" finds "MMM" at index 3. iPos becomes 6, '-' is the
					// delimiter, and the result is "MMM-YYYY". "MM/DD/YY" gives "MM/YY".
					if (formatInfo.m_DateFormat.m_FormatDefaultDate.IndexOf("MMM+") != -1)
						monthFormat = "MMM+";
					else if (formatInfo.m_DateFormat.m_FormatDefaultDate.IndexOf("MMM") != -1)
						monthFormat = "MMM";

					// The delimiter stays a space when the month token ends the format or is
					// followed by a letter or digit.
					string monthDelimiter = " ";
					int iPos = formatInfo.m_DateFormat.m_FormatDefaultDate.IndexOf(monthFormat);
					if (iPos != -1)
					{
						iPos += monthFormat.Length;
						if (iPos < formatInfo.m_DateFormat.m_FormatDefaultDate.Length)
						{
							char chMonthDelimiter = formatInfo.m_DateFormat.m_FormatDefaultDate[iPos];
							if (!char.IsLetterOrDigit(chMonthDelimiter))
							{
								monthDelimiter = chMonthDelimiter.ToString();
							}
						}
					}						
					formatInfo.m_DateFormat.m_FormatDefaultDate = monthFormat + monthDelimiter + formatYear;
					break;
			}
			return formatInfo;
		}
	}
}
