/*
 * Gathers date, time and currency display formats for a case by building three nested holders from
 * the same CaseInformation. Each value is read from SettingsGlobal called with the current user
 * name, then from SettingsGlobal called with an empty name, and finally falls back to a built-in
 * default, so an empty string at either level counts as unset. The date holder can be initialized
 * again to load the search-results date format instead of the normal one; its fuzzy replacement
 * values load the same way in both modes.
 */
using BELDEVIK;

namespace Midania.BusinessLogic
{
	//
	//	FieldValueFormatInfo
	//		This class is used to retrieve date, time and currency format information from
	//		a case, or from the global database.
	//
	public class FieldValueFormatInfo
	{
		public FieldValueFormatInfo(SLTMain.CaseInformation caseInfo)
		{
			m_DateFormat = new FieldValueFormatDateInfo(caseInfo);
			m_TimeFormat = new FieldValueFormatTimeInfo(caseInfo);
			m_CurrencyFormat = new FieldValueFormatCurrencyInfo(caseInfo);
		}

		public FieldValueFormatDateInfo		m_DateFormat;
		public FieldValueFormatTimeInfo		m_TimeFormat;
		public FieldValueFormatCurrencyInfo	m_CurrencyFormat;

		public class FieldValueFormatDateInfo
		{
			/// <summary>
			/// Static and readonly, so it is shared by every instance and never taken from
			/// settings.
			/// </summary>
			public static readonly string m_SaturnDateFormat = "YYYYMMDD";

			public string	m_FormatDefaultDate;
			public string	m_FuzzyNumericReplacement;
			public string	m_FuzzyShortMonthReplacement;
			public string	m_FuzzyLongMonthReplacement;

			public FieldValueFormatDateInfo(SLTMain.CaseInformation caseInfo)
			{
				Initialize(caseInfo, false);
			}

			/// <summary>
			/// Passing true swaps only the date key to DefaultSearchResultsDateFormat, with
			/// fallback "MMM YYYY"; the three fuzzy values load identically either way. Calling it
			/// again overwrites every field.
			/// </summary>
			public void Initialize(SLTMain.CaseInformation caseInfo, bool bRetrieveSearchResultsFormat)
			{
				string userName = caseInfo.UserName;
				// Despite the variable name, the user-level values come from SettingsGlobal called
				// with the user name, not from SettingsCase; the empty name selects the shared
				// level.
				SLTMain.ISettings settingsCase = caseInfo.SettingsGlobal(userName);
				SLTMain.ISettings settingsGlobal = caseInfo.SettingsGlobal(string.Empty);

				if (bRetrieveSearchResultsFormat)
				{
					m_FormatDefaultDate = settingsCase.get_Key("DefaultSearchResultsDateFormat");
					if (m_FormatDefaultDate.Length == 0)
					{
						m_FormatDefaultDate = settingsGlobal.get_Key("DefaultSearchResultsDateFormat");
						if (m_FormatDefaultDate.Length == 0)
						{
							m_FormatDefaultDate = "MMM YYYY";
						}
					}
				}
				else
				{
					m_FormatDefaultDate = settingsCase.get_Key("DefaultDateFormat");
					if (m_FormatDefaultDate.Length == 0)
					{
						m_FormatDefaultDate = settingsGlobal.get_Key("DefaultDateFormat");
						if (m_FormatDefaultDate.Length == 0)
						{
							m_FormatDefaultDate = "MMM DD, YYYY";
						}
					}
				}

				// Example: if neither level sets FuzzyNumericReplacement the value is "0"; a
				// non-empty user-level value wins even when the shared level is also set.
				m_FuzzyNumericReplacement = settingsCase.get_Key("FuzzyNumericReplacement");
				if (m_FuzzyNumericReplacement.Length == 0)
				{
					m_FuzzyNumericReplacement = settingsGlobal.get_Key("FuzzyNumericReplacement");
					if (m_FuzzyNumericReplacement.Length == 0)
					{
						m_FuzzyNumericReplacement = "0";
					}
				}

				m_FuzzyShortMonthReplacement = settingsCase.get_Key("FuzzyShortMonthReplacement");
				if (m_FuzzyShortMonthReplacement.Length == 0)
				{
					m_FuzzyShortMonthReplacement = settingsGlobal.get_Key("FuzzyShortMonthReplacement");
					if (m_FuzzyShortMonthReplacement.Length == 0)
					{
						m_FuzzyShortMonthReplacement = "Fuz";
					}
				}

				m_FuzzyLongMonthReplacement = settingsCase.get_Key("FuzzyLongMonthReplacement");
				if (m_FuzzyLongMonthReplacement.Length == 0)
				{
					m_FuzzyLongMonthReplacement = settingsGlobal.get_Key("FuzzyLongMonthReplacement");
					if (m_FuzzyLongMonthReplacement.Length == 0)
					{
						m_FuzzyLongMonthReplacement = "Fuzzy";
					}
				}
			}
		};

		public class FieldValueFormatTimeInfo
		{
			public string	m_FormatDefaultTime;
			public string	m_FuzzyTimeReplacement;

			public FieldValueFormatTimeInfo(SLTMain.CaseInformation caseInfo)
			{
				string userName = caseInfo.UserName;
				SLTMain.ISettings settingsCase = caseInfo.SettingsGlobal(userName);
				SLTMain.ISettings settingsGlobal = caseInfo.SettingsGlobal(string.Empty);

				// Same two-level lookup as the date holder, with defaults "HH:MM:SS P" and "--".
				m_FormatDefaultTime = settingsCase.get_Key("DefaultTimeFormat");
				if (m_FormatDefaultTime.Length == 0)
				{
					m_FormatDefaultTime = settingsGlobal.get_Key("DefaultTimeFormat");
					if (m_FormatDefaultTime.Length == 0)
					{
						m_FormatDefaultTime = "HH:MM:SS P";
					}
				}

				m_FuzzyTimeReplacement = settingsCase.get_Key("FuzzyTimeReplacement");
				if (m_FuzzyTimeReplacement.Length == 0)
				{
					m_FuzzyTimeReplacement = settingsGlobal.get_Key("FuzzyTimeReplacement");
					if (m_FuzzyTimeReplacement.Length == 0)
					{
						m_FuzzyTimeReplacement = "--";
					}
				}
			}
		};

		public class FieldValueFormatCurrencyInfo
		{
			public string	m_FormatCurrency;

			public FieldValueFormatCurrencyInfo(SLTMain.CaseInformation caseInfo)
			{
				string userName = caseInfo.UserName;
				SLTMain.ISettings settings = caseInfo.SettingsGlobal(userName);
				// The shared settings object is fetched only when the user-level value is empty,
				// and the default applies only if both levels are empty.
				m_FormatCurrency = settings.get_Key("CurrencyFormat");
				if (m_FormatCurrency.Length == 0)
				{
					SLTMain.ISettings settingsGlobal = caseInfo.SettingsGlobal(string.Empty);
					m_FormatCurrency = settingsGlobal.get_Key("CurrencyFormat");
					if (m_FormatCurrency.Length == 0)
					{
						m_FormatCurrency = "$#,##0.00;($#,##0.00)";
					}
				}
			}
		};
	}
}
