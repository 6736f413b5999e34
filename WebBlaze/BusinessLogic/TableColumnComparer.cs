using System;
using System.Collections;
using System.Globalization;

namespace Midania.BusinessLogic
{
	/// <summary>
	/// Orders column names alphabetically, ignoring case, for the lists of columns a user picks from.
	/// </summary>
	public class TableColumnComparer : IComparer
	{
		public int Compare(object x, object y)
		{
			CultureInfo culture = CultureFormatProvider.Instance().Culture;
			// A non-string compares as null, which sorts before every string.
			return string.Compare(x as string, y as string, true, culture);
		}
	}
}
