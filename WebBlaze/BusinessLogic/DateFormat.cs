using System;

using SLTMain;

namespace Midania.BusinessLogic
{
	/// <summary>
	/// The date format a case shows dates in.
	/// </summary>
	public class DateFormat
	{
		public DateFormat()
		{
		}

		/// <summary>
		/// The user's date format for the case, else the server's, else the default
		/// (the format FieldValueFormatInfo formats dates with).
		/// </summary>
		public string GetCaseDateFormat(CaseInformation caseInfo)
		{
			// The date info is built from the case on every call. Nothing is cached.
			FieldValueFormatInfo.FieldValueFormatDateInfo dateInfo =
				new FieldValueFormatInfo.FieldValueFormatDateInfo(caseInfo);
			return dateInfo.m_FormatDefaultDate;
		}
	}
}
