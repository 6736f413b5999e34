/*
 * Converts transcript preface page numbers between ints and lower-case Roman numerals. The string
 * constructor parses a numeral, the explicit string cast writes one, and the int cast returns the
 * stored value.
 */
using System;

namespace Midania.BusinessLogic
{
	//
	// RomanNumeral - a page number of a transcript's preface, written
	// as a lower case Roman numeral ("i", "ii", "iv", ...)
	public class RomanNumeral
	{
		/// <summary>
		/// The two tables are parallel and descending, and they include the subtractive pairs, so
		/// greedy output yields forms such as "cm" and "iv".
		/// </summary>
		private static readonly int[] values = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
		private static readonly string[] numerals = { "m", "cm", "d", "cd", "c", "xc", "l", "xl", "x", "ix", "v", "iv", "i" };

		private int m_Value;

		public RomanNumeral( int value )
		{
			m_Value = value;
		}

		//
		// Reads a numeral in either case; a smaller digit before a larger one is subtracted
		public RomanNumeral( string numeral )
		{
			// Trimming and lower-casing let " XIV " read the same as "xiv".
			string digits = numeral.Trim().ToLowerInvariant();
			if (digits.Length == 0)
			{
				throw new FormatException("\"" + numeral + "\" is not a Roman numeral.");
			}

			for (int i = 0; i < digits.Length; i++)
			{
				int digit = DigitValue(digits[i], numeral);
				// For "xiv": x (10) is not below i, so add 10; i (1) is below v (5), so subtract
				// 1; v adds 5, giving 14.
				if (i + 1 < digits.Length && digit < DigitValue(digits[i + 1], numeral))
				{
					m_Value -= digit;
				}
				else
				{
					m_Value += digit;
				}
			}
		}

		public static explicit operator string( RomanNumeral numeral )
		{
			string text = string.Empty;
			int rest = numeral.m_Value;
			// For 14, "x" takes 10, leaving 4, which matches "iv". A value of 0 or less gives an
			// empty string.
			for (int i = 0; i < values.Length; i++)
			{
				while (rest >= values[i])
				{
					text += numerals[i];
					rest -= values[i];
				}
			}
			return text;
		}

		public static explicit operator int( RomanNumeral numeral )
		{
			return numeral.m_Value;
		}

		private static int DigitValue( char digit, string numeral )
		{
			switch (digit)
			{
				case 'i': return 1;
				case 'v': return 5;
				case 'x': return 10;
				case 'l': return 50;
				case 'c': return 100;
				case 'd': return 500;
				case 'm': return 1000;
				default:
					throw new FormatException("\"" + numeral + "\" is not a Roman numeral.");
			}
		}
	}
}
