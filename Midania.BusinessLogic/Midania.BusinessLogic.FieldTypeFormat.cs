using System;
using System.Xml;
using System.Globalization;
using System.Collections;

using SLTMain;
using VELRONOR;
using BELDEVIK;
using Midania.Session;

namespace Midania.BusinessLogic
{
	/// <summary>
	/// Summary description for FieldTypeFormat.
	/// </summary>
	public sealed class FieldTypeFormat
	{
		//Prevent instantiate this class
		private FieldTypeFormat()
		{
		}
		
		// Code to convert a "system date component" into a "fuzzy date component"
		public static VELRONOR.IFuzzyDate ParseDate(DateTime dateVal)
		{
			ISLTDate dateFormatter = new DefaultFuzzyDateClass();

			// SetValues takes month, day and year, in that order.
			dateFormatter.SetValues(dateVal.Month, dateVal.Day, dateVal.Year);

			return dateFormatter as VELRONOR.IFuzzyDate;
		}

		// Code to convert string date into a "fuzzy date component" using FieldValueFormatInfo
		public static VELRONOR.IFuzzyDate ParseDate(string fuzzyDateVal, FieldValueFormatInfo formatInfo)
		{
			// An empty string returns null. A null string throws NullReferenceException here.
			if (fuzzyDateVal.Length > 0)
			{
				string sFormatDefaultDate = formatInfo.m_DateFormat.m_FormatDefaultDate; // Example - "MM/DD/YYYY"
				string sFuzzyNumericReplacement = formatInfo.m_DateFormat.m_FuzzyNumericReplacement; // Example - "xx/xx/xxxx"
				string sFuzzyShortMonthReplacement = formatInfo.m_DateFormat.m_FuzzyShortMonthReplacement; // Example - "MMM DD,YYYY"
				string sFuzzyLongMonthReplacement = formatInfo.m_DateFormat.m_FuzzyLongMonthReplacement; // Example - "MMMMMMMM DD,YYYY"

				ISLTDate dateFormatter = new DefaultFuzzyDateClass();
				dateFormatter.Parse(fuzzyDateVal, sFormatDefaultDate, sFuzzyNumericReplacement, sFuzzyShortMonthReplacement, sFuzzyLongMonthReplacement);

				return dateFormatter as VELRONOR.IFuzzyDate;
			}

			return null;
		}

		// Code to convert a "fuzzy date component" into a date string using FieldValueFormatInfo
		public static string FormatDate(VELRONOR.IFuzzyDate fuzzyDateVal, FieldValueFormatInfo formatInfo)
		{
			string sFormatDefaultDate = formatInfo.m_DateFormat.m_FormatDefaultDate; // Example - "MM/DD/YYYY"
			string sFuzzyNumericReplacement = formatInfo.m_DateFormat.m_FuzzyNumericReplacement; // Example - "xx/xx/xxxx"
			string sFuzzyShortMonthReplacement = formatInfo.m_DateFormat.m_FuzzyShortMonthReplacement; // Example - "MMM DD,YYYY"
			string sFuzzyLongMonthReplacement = formatInfo.m_DateFormat.m_FuzzyLongMonthReplacement; // Example - "MMMMMMMM DD,YYYY"

			// A value that already implements ISLTDate is formatted directly. Any other IFuzzyDate
			// is first copied into a default one by its Month, Day and Year.
			ISLTDate dateFormatter = fuzzyDateVal as ISLTDate;
			if (dateFormatter == null)
			{
				dateFormatter = new DefaultFuzzyDateClass();
				dateFormatter.SetValues(fuzzyDateVal.Month, fuzzyDateVal.Day, fuzzyDateVal.Year);
			}

			return dateFormatter.ToString(sFormatDefaultDate, sFuzzyNumericReplacement, sFuzzyShortMonthReplacement, sFuzzyLongMonthReplacement);
		}
		
		// Code to convert a "system time component" into a "fuzzy time component"
		public static VELRONOR.IFuzzyTime ParseTime(DateTime dateVal)
		{
			ISLTTime timeFormatter = new DefaultFuzzyTimeClass();

			timeFormatter.Hour = dateVal.Hour;
			timeFormatter.Minute = dateVal.Minute;
			timeFormatter.Second = dateVal.Second;

			return timeFormatter as VELRONOR.IFuzzyTime;
		}

		// Code to convert string time to a "fuzzy time component" using FieldValueFormatInfo
		public static VELRONOR.IFuzzyTime ParseTime(string timeVal, FieldValueFormatInfo formatInfo)
		{
			ISLTTime timeFormatter = new DefaultFuzzyTimeClass();
			timeFormatter.Parse(timeVal, formatInfo.m_TimeFormat.m_FormatDefaultTime, formatInfo.m_TimeFormat.m_FuzzyTimeReplacement);

			return timeFormatter as VELRONOR.IFuzzyTime;
		}

		// Code to convert a "fuzzy time component" into a Time string using FieldValueFormatInfo
		public static string FormatTime(VELRONOR.IFuzzyTime fuzzyTimeVal, FieldValueFormatInfo formatInfo)
		{
			ISLTTime timeFormatter = fuzzyTimeVal as ISLTTime;
			if (timeFormatter == null)
			{
				timeFormatter = new DefaultFuzzyTimeClass();
				// PutValues takes hour, minute and second, in that order.
				timeFormatter.PutValues(fuzzyTimeVal.Hour, fuzzyTimeVal.Minute, fuzzyTimeVal.Second);
			}

			return timeFormatter.ToString(formatInfo.m_TimeFormat.m_FormatDefaultTime, formatInfo.m_TimeFormat.m_FuzzyTimeReplacement);
		}

		// Code to convert a "system DateTime component" into a DateTime string using FieldValueFormatInfo
		public static string FormatDateTime(DateTime dateTimeVal, FieldValueFormatInfo formatInfo)
		{
			string sReturnValue = string.Empty;
			// Any failure yields an empty string rather than an exception. On success the result
			// is the date, one space, then the time.
			try
			{
				VELRONOR.IFuzzyDate dateFormatter = ParseDate(dateTimeVal);
				string sDate = FormatDate(dateFormatter, formatInfo);

				VELRONOR.IFuzzyTime timeFormatter = ParseTime(dateTimeVal);
				string sTime = FormatTime(timeFormatter, formatInfo);

				sReturnValue = sDate + " " + sTime;
			}
			catch (Exception e)
			{
				System.Diagnostics.Debug.WriteLine(e.ToString());
			}

			return sReturnValue;
		}

		// Code to convert a "time string" into a "fuzzy DateTime string" using FieldValueFormatInfo
		public static string FormatDateTime(string timeVal, FieldValueFormatInfo formatInfo)
		{
			string sReturnValue = string.Empty; 

			try
			{
				CultureInfo cultureInfo = CultureFormatProvider.Instance().Culture;
				// Only FormatException is caught, so a null timeVal still throws
				// ArgumentNullException.
				System.DateTime dt = DateTime.Parse(timeVal, cultureInfo);

				sReturnValue = FormatDateTime(dt, formatInfo);
			}
			catch (FormatException e) 
			{
				System.Diagnostics.Debug.WriteLine(e.ToString());
			}
			
			return sReturnValue; 
		}

		// Code to convert a "currency string" into a decimal value
		public static decimal ParseCurrency(string currencyVal)
		{
			decimal dReturnValue = new decimal(0);

			try
			{
				CultureInfo cultureInfo = CultureFormatProvider.Instance().Culture;
				// Unparsable text returns 0, which cannot be told apart from a real zero. Null
				// input and overflow are not caught and still throw.
				dReturnValue = decimal.Parse(currencyVal, NumberStyles.Currency, cultureInfo);
			}
			catch (FormatException e)
			{
				System.Diagnostics.Debug.WriteLine(e.ToString());
			}

			return dReturnValue;
		}

		// Code to convert a currency value into a "currency string" using FieldValueFormatInfo
		public static string FormatCurrency(decimal currencyVal, FieldValueFormatInfo formatInfo)
		{
			string sReturnValue = string.Empty;

			try
			{
				CultureInfo cultureInfo = CultureFormatProvider.Instance().Culture;
				// Any failure, including an invalid format string, returns "".
				sReturnValue = currencyVal.ToString(formatInfo.m_CurrencyFormat.m_FormatCurrency, cultureInfo);
			}
			catch (System.Exception e)
			{
				System.Diagnostics.Debug.WriteLine(e.ToString());
			}

			return sReturnValue;
		}

		// Code to convert a string of multiple entries to an Array
		public static string[] MultiEntryToStringArray(string multiVal)
		{
			string[] arrayVar = null;
			
			if ((multiVal != null) && (multiVal.Length != 0))
			{
				// First Step - Convert the string into XML document
				string xmlString = @"<Doc>" + multiVal + @"</Doc>";
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.LoadXml(xmlString);
				XmlNamespaceManager xmlnsManager = new XmlNamespaceManager( xmlDoc.NameTable );
				
				// Second Step - Select all the child nodes of the root doc node and convert it into an array
				string xPathString = "//*/Item";
				XmlNodeList xmlList = xmlDoc.SelectNodes(xPathString, xmlnsManager);
				if (xmlList != null)
				{
					int xmlListLength = xmlList.Count;
					arrayVar = new string[xmlListLength];
					int i = 0;
					foreach (XmlNode node in xmlList)
					{
						arrayVar[i++] = node.InnerText;
					}
				}
			}
			return arrayVar;
		}

		//	code to convert a string of multiple entries to complex value
		public static VELRONOR.IComplexValue ParseMultiEntry(string multiVal)
		{
			string[] arrayVar = MultiEntryToStringArray(multiVal);
			
			//Third Step - Get an instance of MultiEntry object. Add the array elements into MultiEntry object.
			IMultiEntry multiEntryObj = new DefaultMultiEntryClass();
			if (arrayVar != null)
			{
				foreach (string sVal in arrayVar)
				{
					// Add only non-zero sized string
					if (sVal.Length != 0)
					{
						multiEntryObj.Add(sVal);
					}
				}
			}
			return multiEntryObj;
		}

		// code to convert a multiple entry back to a string
		public static string FormatMultiEntry(string colName, CaseInformation caseInfo, IMultiEntry multiVal, ApplicationInfo wbApplication, ref bool isProcessed, ref ArrayList arrItems)
		{
			// Writes "<Item>v</Item>" for each non-empty entry. For the personal-folder column an
			// entry is kept only if it matches one of the user's folder paths. Those paths are
			// built on the first call and passed back through arrItems and isProcessed for later
			// calls to reuse.
			string sReturnValue = string.Empty;
			string sNodeName = "Item";
			
			VELRONOR.IStringCollection sc = multiVal as VELRONOR.IStringCollection;

			if (sc != null)
			{
				string xmlString = @"<Doc></Doc>";
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.LoadXml(xmlString);
				// A single element is reused: its text is set for each entry and the root's
				// InnerXml, which holds only that element, is appended. This escapes each value as
				// XML.
				XmlElement newElem = xmlDoc.CreateElement(sNodeName);
				xmlDoc.DocumentElement.AppendChild(newElem);
				XmlElement rootDoc = xmlDoc.DocumentElement;
				int multiValLength = sc.Count;
				
				if (wbApplication != null && colName == wbApplication["PersonalFolderColumn"].ToString() && !isProcessed)
				{
					arrItems = new ArrayList();
					CultureInfo cultureInfo = CultureFormatProvider.Instance().Culture;
					CoreDatabase db = new CoreDatabase(caseInfo);
					
					string folderColumn = wbApplication["FolderColumn"].ToString();
					string foldersTable = wbApplication["FoldersTable"].ToString();
					db.TableName = foldersTable;
 
					// Selects rows whose type column is 0 and whose creator is the current user.
					// The user name is wrapped in double quotes, with inner quotes written as ^".
					string catQueryCriteria = wbApplication["TypeColumn"].ToString() + @" = 0 AND " + wbApplication["CreatorColumn"].ToString() + @" = ";
					string queryCriteria = catQueryCriteria + "\"" + caseInfo.UserName.Replace("\"", "^\"") + "\"";
					QueryParameters qParams = new QueryParameters(queryCriteria, folderColumn, QueryParameters.DataSourceSortOrder.sortAscending);
					db.Query(qParams);
					
					if (db.MoveFirst() && !db.EOF())
					{
						FieldValueFormatInfo formatInfo = new FieldValueFormatInfo(caseInfo);
						string resVal = string.Empty;
						string tmpVal = string.Empty;
						string parentID = string.Empty;
						do
						{
							string temp = string.Empty;
							// Each folder name is prefixed by its ancestors' names joined with
							// '-'. For example, folder C under B under A gives "A-B-C". The climb
							// stops at an empty parent or at a parent ID with no row.
							resVal = db.GetFieldValue(folderColumn, formatInfo);
							temp = temp + resVal;
							parentID = db.GetFieldValue(wbApplication["ParentColumn"].ToString(), formatInfo);
							if (parentID != string.Empty)
							{
								do
								{
									CoreDatabase parentDb = new CoreDatabase(caseInfo);
									string queryCrit = wbApplication["UniqueIDColumn"].ToString()+" = " + parentID;
									QueryParameters qP = new QueryParameters(queryCrit);
									parentDb.TableName = foldersTable;
									parentDb.Query(qP);
									if (parentDb.MoveFirst() && !parentDb.EOF())
									{
										tmpVal = parentDb.GetFieldValue(folderColumn, formatInfo);
										temp = tmpVal + @"-" + temp;
										parentID = parentDb.GetFieldValue(wbApplication["ParentColumn"].ToString(), formatInfo);
									}
									else
									{
										tmpVal = string.Empty;
										parentID = string.Empty;
									}
								}while(parentID != string.Empty);
							}
							arrItems.Add(temp);
							tmpVal = string.Empty;
						}while(db.MoveNext());
					}
					// This is set even when no folders were found, so later calls reuse the empty
					// arrItems and drop every personal-folder value.
					isProcessed = true;
				}
				for (int i = 0; i < multiValLength; i++)
				{
					string sValue = sc[i];
					if (wbApplication != null)
					{
						if (colName == wbApplication["PersonalFolderColumn"].ToString())
						{
							// ArrayList.Contains uses string equality, so the match is exact and
							// case-sensitive.
							if (arrItems != null && arrItems.Count > 0 && sValue.Length != 0 && arrItems.Contains(sValue))
							{
								newElem.InnerText = sValue;
								sReturnValue = sReturnValue + rootDoc.InnerXml;
							}
						}
						else
						{
							if (sValue.Length != 0)
							{
								newElem.InnerText = sValue;
								sReturnValue = sReturnValue + rootDoc.InnerXml;
							}
						}
					}
					else
					{
						if (sValue.Length != 0)
						{
							newElem.InnerText = sValue;
							sReturnValue = sReturnValue + rootDoc.InnerXml;
						}
					}
				}
			}

			return sReturnValue;
		}
	}
}
