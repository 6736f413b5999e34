// Stand-in for the SLTMain COM library (the case server): how the database stand-in answers a query's search tree
// (built by BELDEVIK's quick-search parsers, plus hot-fact conditions) and sort orders over the rows of a table.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using BELDEVIK;
using VELRONOR;

namespace SLTMain
{
    /// <summary>A row as a record set shows it: for an exploded sort, once per entry of the exploded column.</summary>
    internal class RowView
    {
        public TableRow Row;
        public string Exploded;
    }

    internal static class Search
    {
        /// <summary>The rows of the table that match the query, sorted, at most its row limit.</summary>
        public static List<RowView> Execute(TableData table, IQuery query, string user)
        {
            ISearchField root = query == null ? null : query.SearchTree.SearchRoot;
            List<TableRow> rows = table.Rows.Where(row => root == null || Matches(root, table, row, user)).ToList();
            List<RowView> views = Sort(table, rows, query == null ? new ISortOrder[0] : Orders(query.SortCollection));
            if (query != null && query.MaxNumRecords > 0 && views.Count > query.MaxNumRecords)
            {
                views.RemoveRange(query.MaxNumRecords, views.Count - query.MaxNumRecords);
            }
            return views;
        }

        public static ISortOrder[] Orders(ISortOrderCollection collection)
        {
            List<ISortOrder> orders = new List<ISortOrder>();
            for (int i = 0; collection != null && i < collection.Count; i++)
            {
                if (collection[i] is ISortOrder order)
                {
                    orders.Add(order);
                }
            }
            return orders.ToArray();
        }

        public static bool Matches(ISearchField node, TableData table, TableRow row, string user)
        {
            switch (node)
            {
                case SearchConnectorField join:
                    bool left = join.Left == null || Matches(join.Left, table, row, user);
                    switch (join.Connector)
                    {
                        case FilterConnectorEnum.SEFC_Or:
                            return left || Matches(join.Right, table, row, user);
                        case FilterConnectorEnum.SEFC_AndNot:
                            return left && !Matches(join.Right, table, row, user);
                        case FilterConnectorEnum.SEFC_OrNot:
                            return left || !Matches(join.Right, table, row, user);
                        default:
                            return left && Matches(join.Right, table, row, user);
                    }
                case SearchConditionField condition:
                    return Matches(condition, table, row);
                case DefaultHotFactSearchFieldClass hotFact:
                    bool mine = row.HotFacts.Contains(user ?? string.Empty, StringComparer.OrdinalIgnoreCase);
                    switch (hotFact.SearchType)
                    {
                        case HotFactSearchType.SHF_HotfactedByMe:
                            return mine;
                        case HotFactSearchType.SHF_NotHotfactedByMe:
                            return !mine;
                        case HotFactSearchType.SHF_MinUsers:
                            return row.HotFacts.Count >= Math.Max(1, hotFact.MinNumUsersHotfacting);
                        default:
                            throw new NotImplementedException("Search.Matches(" + hotFact.SearchType + ")");
                    }
                case OcrTextSearchField ocr:
                    return TextHolds(ocr.SearchString, DocumentText(table, row.Ocr));
                case EDocTextSearchField edoc:
                    // An attachment when the row has a parent id, else an e-file (as EDocManager tells them); a native
                    // file that is no text (it holds NUL characters) holds no words.
                    bool attachment = table.MetaColumns.TryGetValue(FormDescriptionMetaColumnEnum.FDMCE_ParentID, out string parent) &&
                        row.Values.TryGetValue(parent, out object parentId) && Values.ToStorage(parentId).Length > 0;
                    string text = DocumentText(table, row.EDoc);
                    return (edoc.EDocTypes & (attachment ? EDocTypeEnum.ETYPE_Attachment : EDocTypeEnum.ETYPE_Efile)) != 0 &&
                        text.IndexOf('\0') < 0 && TextHolds(edoc.SearchString, text);
                default:
                    throw new NotImplementedException("Search.Matches(" + node.GetType().Name + ")");
            }
        }

        // The text of a row's file (relative to the case data folder, the folder of the database folder); empty if none.
        private static string DocumentText(TableData table, string relativePath)
        {
            string file = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(table.FilePath)), relativePath.Replace('\\', Path.DirectorySeparatorChar));
            return relativePath.Length > 0 && File.Exists(file) ? File.ReadAllText(file) : string.Empty;
        }

        // Whether a text holds the words of a quick search (in the text-document translator's syntax).
        internal static bool TextHolds(string searchString, string text)
        {
            SLTSearch.IExcerpter excerpter = new SLTSearch.ExcerpterClass();
            excerpter.SearchString = searchString;
            excerpter.SetTextString(text);
            return excerpter.GetExcerpt(0, 0, false, string.Empty, string.Empty) != null;
        }

        private static bool Matches(SearchConditionField condition, TableData table, TableRow row)
        {
            if (condition.ColumnName == null)
            {
                // Any text column; a negative operator must hold for all of them.
                IEnumerable<FieldDef> texts = table.Fields.Where(f => f.IsText);
                bool negative = condition.Operator == QueryOperatorEnum.QO_NotEqualTo || condition.Operator == QueryOperatorEnum.QO_Fails;
                return negative ? texts.All(f => Matches(condition, f, Value(row, f))) : texts.Any(f => Matches(condition, f, Value(row, f)));
            }
            FieldDef field = table.Field(condition.ColumnName);
            return field != null && Matches(condition, field, Value(row, field));
        }

        private static object Value(TableRow row, FieldDef field)
        {
            return row.Values.TryGetValue(field.Name, out object value) ? value : null;
        }

        private static bool Matches(SearchConditionField condition, FieldDef field, object value)
        {
            QueryOperatorEnum op = condition.Operator;
            switch (op)
            {
                case QueryOperatorEnum.QO_Exists:
                    return value != null;
                case QueryOperatorEnum.QO_Fails:
                    return value == null;
                case QueryOperatorEnum.QO_NotEqualTo:
                    SearchConditionField equal = new SearchConditionField
                    {
                        Operator = QueryOperatorEnum.QO_EqualTo, Value = condition.Value, DateFormat = condition.DateFormat
                    };
                    return !Matches(equal, field, value);
            }
            if (value == null)
            {
                return false;
            }
            switch (field.Type)
            {
                case FieldTypeEnum.SEFT_MultiEntry:
                    return ((List<string>)value).Any(entry => TextMatches(op, entry, condition.Value));
                case FieldTypeEnum.SEFT_FixedLengthText:
                case FieldTypeEnum.SEFT_VariableLengthText:
                    return TextMatches(op, (string)value, condition.Value);
                case FieldTypeEnum.SEFT_Int32:
                case FieldTypeEnum.SEFT_Real:
                case FieldTypeEnum.SEFT_Double:
                case FieldTypeEnum.SEFT_Currency:
                    if (op == QueryOperatorEnum.QO_BeginsWith || op == QueryOperatorEnum.QO_EndsWith)
                    {
                        return TextMatches(op, Values.ToStorage(value), condition.Value);
                    }
                    return ParseNumber(condition.Value, out decimal number) &&
                        Compare(op, Convert.ToDecimal(value, CultureInfo.InvariantCulture).CompareTo(number));
                case FieldTypeEnum.SEFT_Date:
                    return DateMatches(op, (DateParts)value, condition);
                case FieldTypeEnum.SEFT_Time:
                    return TimeMatches(op, (TimeParts)value, condition.Value);
                case FieldTypeEnum.SEFT_DateTime:
                    return DateTime.TryParse(condition.Value, CultureInfo.GetCultureInfo("en-US"), DateTimeStyles.None, out DateTime when) &&
                        Compare(op, ((DateTime)value).CompareTo(when));
                default:
                    return TextMatches(op, Values.ToStorage(value), condition.Value);
            }
        }

        private static bool Compare(QueryOperatorEnum op, int order)
        {
            switch (op)
            {
                case QueryOperatorEnum.QO_GreaterThan:
                    return order > 0;
                case QueryOperatorEnum.QO_GreaterThanOrEqualTo:
                    return order >= 0;
                case QueryOperatorEnum.QO_LessThan:
                    return order < 0;
                case QueryOperatorEnum.QO_LessThanOrEqualTo:
                    return order <= 0;
                default:
                    return order == 0;
            }
        }

        private static bool ParseNumber(string text, out decimal number)
        {
            return decimal.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out number) ||
                decimal.TryParse(text, NumberStyles.Any, CultureInfo.GetCultureInfo("en-US"), out number);
        }

        // Text: contains = the words (a phrase: in order) occur; eq = the whole value; bw, ew; gt..le by text order.
        // Any case; "*" and "?" are wildcards.
        private static bool TextMatches(QueryOperatorEnum op, string text, string value)
        {
            switch (op)
            {
                case QueryOperatorEnum.QO_Contains:
                    string[] words = Words(text, false);
                    string[] wanted = Words(value, true);
                    for (int start = 0; wanted.Length > 0 && start + wanted.Length <= words.Length; start++)
                    {
                        bool all = true;
                        for (int i = 0; i < wanted.Length && all; i++)
                        {
                            all = Like(words[start + i], wanted[i]);
                        }
                        if (all)
                        {
                            return true;
                        }
                    }
                    return false;
                case QueryOperatorEnum.QO_EqualTo:
                    return Like(text.Trim(), value.Trim());
                case QueryOperatorEnum.QO_BeginsWith:
                    return text.StartsWith(value, StringComparison.OrdinalIgnoreCase);
                case QueryOperatorEnum.QO_EndsWith:
                    return text.EndsWith(value, StringComparison.OrdinalIgnoreCase);
                default:
                    return Compare(op, CompareText(text, value));
            }
        }

        private static string[] Words(string text, bool wildcards)
        {
            string pattern = wildcards ? @"[\p{L}\p{N}*?]+" : @"[\p{L}\p{N}]+";
            return Regex.Matches(text ?? string.Empty, pattern).Cast<Match>().Select(m => m.Value).ToArray();
        }

        private static bool Like(string text, string pattern)
        {
            if (pattern.IndexOf('*') < 0 && pattern.IndexOf('?') < 0)
            {
                return string.Equals(text, pattern, StringComparison.OrdinalIgnoreCase);
            }
            string regex = "^" + Regex.Escape(pattern).Replace(@"\*", ".*").Replace(@"\?", ".") + "$";
            return Regex.IsMatch(text, regex, RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }

        // Dates: eq matches part by part ("*" or a part the value leaves out matches any, unknown matches unknown);
        // gt..le compare the span of days a date may stand for (an unknown month or day spans the year or month).
        private static bool DateMatches(QueryOperatorEnum op, DateParts date, SearchConditionField condition)
        {
            IDateParserConfig format = condition.DateFormat;
            if (!FuzzyDateText.TryParse(condition.Value, format?.DisplayFormat, format?.FuzzyNumericReplacement,
                format?.FuzzyShortMonthReplacement, format?.FuzzyLongMonthReplacement, -1, out int month, out int day, out int year))
            {
                throw new ArgumentException("\"" + condition.Value + "\" is not a date.");
            }
            if (op == QueryOperatorEnum.QO_EqualTo || op == QueryOperatorEnum.QO_Contains)
            {
                return (year == -1 || year == date.Year) && (month == -1 || month == date.Month) && (day == -1 || day == date.Day);
            }
            if (date.Year <= 0 || year <= 0)
            {
                return false;
            }
            DateTime first = Span(date.Year, date.Month, date.Day, true), last = Span(date.Year, date.Month, date.Day, false);
            DateTime low = Span(year, month, day, true), high = Span(year, month, day, false);
            switch (op)
            {
                case QueryOperatorEnum.QO_GreaterThan:
                    return last > high;
                case QueryOperatorEnum.QO_GreaterThanOrEqualTo:
                    return last >= low;
                case QueryOperatorEnum.QO_LessThan:
                    return first < low;
                case QueryOperatorEnum.QO_LessThanOrEqualTo:
                    return first <= high;
                default:
                    return false;
            }
        }

        private static DateTime Span(int year, int month, int day, bool start)
        {
            int m = month > 0 ? month : (start ? 1 : 12);
            int d = day > 0 ? day : (start ? 1 : DateTime.DaysInMonth(year, m));
            return new DateTime(year, m, d);
        }

        private static bool TimeMatches(QueryOperatorEnum op, TimeParts time, string value)
        {
            if (!FuzzyTimeText.TryParse(value, "--", out int hour, out int minute, out int second))
            {
                throw new ArgumentException("\"" + value + "\" is not a time.");
            }
            if (op == QueryOperatorEnum.QO_EqualTo || op == QueryOperatorEnum.QO_Contains)
            {
                return (hour < 0 || hour == time.Hour) && (minute < 0 || minute == time.Minute) && (second < 0 || second == time.Second);
            }
            int order = Seconds(time.Hour, time.Minute, time.Second).CompareTo(Seconds(hour, minute, second));
            return time.Hour >= 0 && Compare(op, order);
        }

        private static int Seconds(int hour, int minute, int second)
        {
            return Math.Max(hour, 0) * 3600 + Math.Max(minute, 0) * 60 + Math.Max(second, 0);
        }

        /// <summary>Sorts the rows by the orders (an exploded order shows a row once per entry of its column).</summary>
        public static List<RowView> Sort(TableData table, List<TableRow> rows, ISortOrder[] orders)
        {
            ISortOrder exploded = orders.FirstOrDefault(o => o.SortOrder == SortOrderEnum.SESO_Exploded_Ascending ||
                o.SortOrder == SortOrderEnum.SESO_Exploded_Descending);
            FieldDef explodedField = exploded == null ? null : table.Field(exploded.ColumnName);
            List<RowView> views = new List<RowView>();
            foreach (TableRow row in rows)
            {
                List<string> entries = explodedField == null ? null : Value(row, explodedField) as List<string>;
                if (explodedField != null && entries != null)
                {
                    views.AddRange(entries.Select(entry => new RowView { Row = row, Exploded = entry }));
                }
                else
                {
                    views.Add(new RowView { Row = row, Exploded = explodedField == null ? null : string.Empty });
                }
            }
            IOrderedEnumerable<RowView> sorted = null;
            foreach (ISortOrder order in orders)
            {
                FieldDef field = table.Field(order.ColumnName);
                if (field == null)
                {
                    continue;
                }
                bool descending = order.SortOrder == SortOrderEnum.SESO_Descending || order.SortOrder == SortOrderEnum.SESO_Exploded_Descending;
                Func<RowView, object> key = view => field == explodedField ? view.Exploded : Value(view.Row, field);
                IComparer<object> comparer = new ValueComparer();
                sorted = sorted == null
                    ? (descending ? views.OrderByDescending(key, comparer) : views.OrderBy(key, comparer))
                    : (descending ? sorted.ThenByDescending(key, comparer) : sorted.ThenBy(key, comparer));
            }
            return sorted == null ? views : sorted.ToList();
        }

        public static int CompareText(string a, string b)
        {
            return CultureInfo.InvariantCulture.CompareInfo.Compare(a, b, CompareOptions.IgnoreCase);
        }

        /// <summary>Orders values: null first, dates by year, month, day (unknown first), numbers by value, text in any case.</summary>
        internal class ValueComparer : IComparer<object>
        {
            public int Compare(object a, object b)
            {
                if (a == null || b == null)
                {
                    return (a == null ? 0 : 1) - (b == null ? 0 : 1);
                }
                switch (a)
                {
                    case DateParts x when b is DateParts y:
                        return x.Year != y.Year ? x.Year.CompareTo(y.Year) : x.Month != y.Month ? x.Month.CompareTo(y.Month) : x.Day.CompareTo(y.Day);
                    case TimeParts x when b is TimeParts y:
                        return x.Hour != y.Hour ? x.Hour.CompareTo(y.Hour) : x.Minute != y.Minute ? x.Minute.CompareTo(y.Minute) : x.Second.CompareTo(y.Second);
                    case DateTime x when b is DateTime y:
                        return x.CompareTo(y);
                    case string x when b is string y:
                        return CompareText(x, y);
                    case List<string> x when b is List<string> y:
                        return CompareText(string.Join("; ", x.ToArray()), string.Join("; ", y.ToArray()));
                    default:
                        return Convert.ToDecimal(a, CultureInfo.InvariantCulture).CompareTo(Convert.ToDecimal(b, CultureInfo.InvariantCulture));
                }
            }
        }
    }
}
