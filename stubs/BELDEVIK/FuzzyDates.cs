// Stand-in for the SLTDATA type library (imported as BELDEVIK): the text forms of fuzzy dates and times, as
// DefaultFuzzyDateClass/DefaultFuzzyTimeClass and the quick-search parser read and write them.
// Date parts: 0 = unknown (FUZZYDATE_FUZZYSENTINEL), -1 = any (FUZZYDATE_WILDCARDSENTINEL).
// Time parts: -1 = unknown (FUZZYTIME_FUZZYSENTINEL), -2 = any (FUZZYTIME_WILDCARDSENTINEL).
// Format letters (any case): YYYY/YY year, MM/M month number, MMM short month name, MMMM or MMM+ long month name,
// DD/D day; for times HH/H hour, MM/M minute, SS/S second, P AM/PM (12-hour clock). Other characters print as they are.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;

namespace BELDEVIK
{
    /// <summary>Formats and parses fuzzy dates with the product's date formats.</summary>
    public static class FuzzyDateText
    {
        /// <summary>The HRESULT of a value that does not fit its field (the business logic turns it into FieldFormatException).</summary>
        public const int FormatError = unchecked((int)0x80DA001B);

        private static readonly string[] s_LongMonths = CultureInfo.InvariantCulture.DateTimeFormat.MonthNames;
        private static readonly string[] s_ShortMonths = CultureInfo.InvariantCulture.DateTimeFormat.AbbreviatedMonthNames;

        public static string Format(int month, int day, int year, string format, string numeric, string shortMonth, string longMonth)
        {
            char fuzzyDigit = string.IsNullOrEmpty(numeric) ? '0' : numeric[0];
            StringBuilder text = new StringBuilder();
            foreach (FormatToken token in Tokenize(format ?? string.Empty))
            {
                switch (token.Letter)
                {
                    case 'Y':
                        int width = token.Count >= 3 ? 4 : 2;
                        text.Append(Part(year, width, fuzzyDigit, value => width == 4 ? value.ToString("0000") : (value % 100).ToString("00")));
                        break;
                    case 'M':
                        if (token.Count >= 4 || token.Long)
                        {
                            text.Append(Part(month, 0, fuzzyDigit, value => s_LongMonths[value - 1], longMonth ?? string.Empty));
                        }
                        else if (token.Count == 3)
                        {
                            text.Append(Part(month, 0, fuzzyDigit, value => s_ShortMonths[value - 1], shortMonth ?? string.Empty));
                        }
                        else
                        {
                            text.Append(Part(month, 2, fuzzyDigit, value => value.ToString(token.Count == 2 ? "00" : "0")));
                        }
                        break;
                    case 'D':
                        text.Append(Part(day, 2, fuzzyDigit, value => value.ToString(token.Count >= 2 ? "00" : "0")));
                        break;
                    default:
                        text.Append(token.Text);
                        break;
                }
            }
            return text.ToString();
        }

        /// <summary>
        /// Reads a date typed in the order of the format's parts (names of months in any position, a four-digit
        /// number is the year, eight digits are YYYYMMDD); "*" stands for any, the fuzzy replacements for unknown.
        /// Parts the text leaves out get missingPart.
        /// </summary>
        public static bool TryParse(string text, string format, string numeric, string shortMonth, string longMonth, int missingPart,
            out int month, out int day, out int year)
        {
            month = day = year = missingPart;
            List<string> pieces = SplitPieces(text ?? string.Empty, numeric);
            if (pieces.Count == 0)
            {
                return false;
            }
            if (pieces.Count == 1 && pieces[0].Length == 8 && IsDigits(pieces[0]))
            {
                string digits = pieces[0];
                pieces = new List<string> { digits.Substring(4, 2), digits.Substring(6, 2), digits.Substring(0, 4) };
                format = "MM/DD/YYYY";
            }

            List<char> order = new List<char>();
            foreach (FormatToken token in Tokenize(format ?? string.Empty))
            {
                if ((token.Letter == 'M' || token.Letter == 'D' || token.Letter == 'Y') && !order.Contains(token.Letter))
                {
                    order.Add(token.Letter);
                }
            }
            foreach (char letter in "MDY")
            {
                if (!order.Contains(letter))
                {
                    order.Add(letter);
                }
            }

            bool haveMonth = false, haveDay = false, haveYear = false;
            List<string> numbers = new List<string>();
            foreach (string piece in pieces)
            {
                int monthByName = MonthByName(piece, shortMonth, longMonth);
                if (monthByName >= 0 && !haveMonth)
                {
                    month = monthByName;
                    haveMonth = true;
                }
                else if (IsDigits(piece) && piece.Length == 4 && !haveYear)
                {
                    year = int.Parse(piece, CultureInfo.InvariantCulture);
                    haveYear = true;
                }
                else
                {
                    numbers.Add(piece);
                }
            }

            int next = 0;
            foreach (char letter in order)
            {
                bool taken = letter == 'M' ? haveMonth : letter == 'D' ? haveDay : haveYear;
                if (taken || next >= numbers.Count)
                {
                    continue;
                }
                int value;
                if (!NumberPiece(numbers[next++], numeric, out value))
                {
                    return false;
                }
                if (letter == 'Y' && value > 0 && value < 100)
                {
                    value += value < 50 ? 2000 : 1900;
                }
                if (letter == 'M') { month = value; haveMonth = true; }
                else if (letter == 'D') { day = value; haveDay = true; }
                else { year = value; haveYear = true; }
            }
            if (next < numbers.Count)
            {
                return false;
            }
            return IsValid(month, day, year);
        }

        /// <summary>Parses like TryParse; a text that is no date throws the engine's field format error.</summary>
        public static void Parse(string text, string format, string numeric, string shortMonth, string longMonth, int missingPart,
            out int month, out int day, out int year)
        {
            if (!TryParse(text, format, numeric, shortMonth, longMonth, missingPart, out month, out day, out year))
            {
                throw new COMException("\"" + text + "\" is not a date in the format " + format + ".", FormatError);
            }
        }

        private static bool IsValid(int month, int day, int year)
        {
            if (month > 12 || month < -1 || day > 31 || day < -1 || year > 9999 || year < -1)
            {
                return false;
            }
            if (month > 0 && day > 0)
            {
                int days = DateTime.DaysInMonth(year > 0 ? year : 2000, month);
                return day <= days;
            }
            return true;
        }

        private static string Part(int value, int width, char fuzzyDigit, Func<int, string> known, string fuzzyText = null)
        {
            if (value == -1)
            {
                return "*";
            }
            if (value <= 0)
            {
                return fuzzyText ?? new string(fuzzyDigit, width);
            }
            return known(value);
        }

        private static int MonthByName(string piece, string shortMonth, string longMonth)
        {
            if (piece.Length == 0 || !char.IsLetter(piece[0]))
            {
                return -2;
            }
            if (string.Equals(piece, shortMonth, StringComparison.OrdinalIgnoreCase) ||
                string.Equals(piece, longMonth, StringComparison.OrdinalIgnoreCase))
            {
                return 0;
            }
            for (int i = 0; i < 12; i++)
            {
                if (piece.Length >= 3 && s_LongMonths[i].StartsWith(piece.TrimEnd('.'), StringComparison.OrdinalIgnoreCase))
                {
                    return i + 1;
                }
            }
            return -2;
        }

        private static bool NumberPiece(string piece, string numeric, out int value)
        {
            value = 0;
            if (piece == "*")
            {
                value = -1;
                return true;
            }
            char fuzzyDigit = string.IsNullOrEmpty(numeric) ? '0' : numeric[0];
            if (piece.Trim(fuzzyDigit).Length == 0)
            {
                return true;
            }
            return IsDigits(piece) && int.TryParse(piece, NumberStyles.None, CultureInfo.InvariantCulture, out value);
        }

        private static bool IsDigits(string piece)
        {
            foreach (char c in piece)
            {
                if (c < '0' || c > '9')
                {
                    return false;
                }
            }
            return piece.Length > 0;
        }

        // Runs of digits, of letters, of the fuzzy digit, and single "*"; everything else separates.
        internal static List<string> SplitPieces(string text, string numeric)
        {
            char fuzzyDigit = string.IsNullOrEmpty(numeric) ? '0' : numeric[0];
            List<string> pieces = new List<string>();
            int i = 0;
            while (i < text.Length)
            {
                char c = text[i];
                if (c == '*')
                {
                    pieces.Add("*");
                    i++;
                    continue;
                }
                Func<char, bool> same = char.IsDigit(c) ? (Func<char, bool>)char.IsDigit
                    : char.IsLetter(c) && c != fuzzyDigit ? (Func<char, bool>)(x => char.IsLetter(x) || x == '.')
                    : c == fuzzyDigit ? (Func<char, bool>)(x => x == fuzzyDigit) : null;
                if (same == null)
                {
                    i++;
                    continue;
                }
                int start = i;
                while (i < text.Length && same(text[i]))
                {
                    i++;
                }
                pieces.Add(text.Substring(start, i - start));
            }
            return pieces;
        }

        internal struct FormatToken
        {
            public char Letter;
            public int Count;
            public bool Long;
            public string Text;
        }

        internal static IEnumerable<FormatToken> Tokenize(string format)
        {
            int i = 0;
            while (i < format.Length)
            {
                char letter = char.ToUpperInvariant(format[i]);
                if ("YMDHSP".IndexOf(letter) >= 0)
                {
                    int start = i;
                    while (i < format.Length && char.ToUpperInvariant(format[i]) == letter)
                    {
                        i++;
                    }
                    bool isLong = i < format.Length && format[i] == '+';
                    if (isLong)
                    {
                        i++;
                    }
                    int count = i - start - (isLong ? 1 : 0);
                    yield return new FormatToken { Letter = letter, Count = count, Long = isLong, Text = format.Substring(start, i - start) };
                }
                else
                {
                    yield return new FormatToken { Letter = '\0', Text = format[i].ToString() };
                    i++;
                }
            }
        }
    }

    /// <summary>Formats and parses fuzzy times with the product's time formats.</summary>
    public static class FuzzyTimeText
    {
        public static string Format(int hour, int minute, int second, string format, string replacement)
        {
            bool twelveHour = (format ?? string.Empty).IndexOf('P') >= 0 || (format ?? string.Empty).IndexOf('p') >= 0;
            StringBuilder text = new StringBuilder();
            foreach (FuzzyDateText.FormatToken token in FuzzyDateText.Tokenize(format ?? string.Empty))
            {
                switch (token.Letter)
                {
                    case 'H':
                        int shown = hour < 0 || !twelveHour ? hour : (hour % 12 == 0 ? 12 : hour % 12);
                        text.Append(Part(shown, token.Count, replacement));
                        break;
                    case 'M':
                        text.Append(Part(minute, token.Count, replacement));
                        break;
                    case 'S':
                        text.Append(Part(second, token.Count, replacement));
                        break;
                    case 'P':
                        text.Append(hour == -2 ? "*" : hour < 0 ? replacement : hour < 12 ? "AM" : "PM");
                        break;
                    default:
                        text.Append(token.Text);
                        break;
                }
            }
            return text.ToString();
        }

        /// <summary>Reads hour, minute and second in that order, with AM/PM; the replacement stands for unknown, "*" for any.</summary>
        public static bool TryParse(string text, string replacement, out int hour, out int minute, out int second)
        {
            hour = minute = second = -1;
            List<int> values = new List<int>();
            bool pm = false, am = false;
            string rest = text ?? string.Empty;
            if (!string.IsNullOrEmpty(replacement))
            {
                rest = rest.Replace(replacement, " ? ");
            }
            foreach (string piece in rest.Split(new[] { ' ', ':', '.' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string word = piece.ToUpperInvariant();
                string digits = word.TrimEnd('A', 'P', 'M');
                if (digits.Length < word.Length)
                {
                    pm |= word.EndsWith("PM") || word.EndsWith("P");
                    am |= word.EndsWith("AM") || word.EndsWith("A");
                }
                if (digits.Length == 0)
                {
                    continue;
                }
                int value;
                if (digits == "?")
                {
                    values.Add(-1);
                }
                else if (digits == "*")
                {
                    values.Add(-2);
                }
                else if (int.TryParse(digits, NumberStyles.None, CultureInfo.InvariantCulture, out value))
                {
                    values.Add(value);
                }
                else
                {
                    return false;
                }
            }
            if (values.Count == 0 || values.Count > 3)
            {
                return false;
            }
            hour = values[0];
            minute = values.Count > 1 ? values[1] : -1;
            second = values.Count > 2 ? values[2] : -1;
            if (hour >= 0 && (pm || am))
            {
                if (hour < 1 || hour > 12)
                {
                    return false;
                }
                hour = hour % 12 + (pm ? 12 : 0);
            }
            return hour <= 23 && minute <= 59 && second <= 59;
        }

        private static string Part(int value, int count, string replacement)
        {
            return value == -2 ? "*" : value < 0 ? replacement : value.ToString(count >= 2 ? "00" : "0", CultureInfo.InvariantCulture);
        }
    }
}
