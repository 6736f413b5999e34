// Stand-in declarations for the SLTDATA type library as imported under BELDEVIK: the coclasses the project's code
// creates, their coclass interfaces and the interfaces only BELDEVIK names. Built into Interop.BELDEVIK, which sees
// VELRONOR (the interfaces the coclasses implement) through a global using. Value holders keep what is put in them;
// fuzzy dates and times read and print themselves (FuzzyDates.cs); the query, the quick-search parser and the field
// searcher are in QuickSearch.cs; what needs the search engine throws.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BELDEVIK
{
    /// <summary>Coclass interface of the default property bag (the code creates it with new).</summary>
    [ComImport, Guid("7E749FB2-EC44-4A42-971E-873DEB20CCEC"), CoClass(typeof(DefaultPropertyBagClass))]
    public interface DefaultPropertyBag : ISLTPropertyBag
    {
    }

    /// <summary>Named string values (names compare without case); Read gives null for a name never written.</summary>
    public class DefaultPropertyBagClass : DefaultPropertyBag
    {
        private readonly Dictionary<string, string> m_Values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public void Write(string bstrName, string bstrValue) => m_Values[bstrName] = bstrValue;
        public string Read(string bstrName) => m_Values.TryGetValue(bstrName, out string value) ? value : null;
    }

    /// <summary>A list of strings.</summary>
    public class DefaultStringCollectionClass : IStringCollection
    {
        private readonly List<string> m_Items = new List<string>();

        public int Count => m_Items.Count;
        public string this[int inIndex] => m_Items[inIndex];
        public void Add(string bstrItem) => m_Items.Add(bstrItem);
        public void Remove(int inIndex) => m_Items.RemoveAt(inIndex);
        public void RemoveAll() => m_Items.Clear();
    }

    /// <summary>The entries of a multi-entry field value.</summary>
    public class DefaultMultiEntryClass : IMultiEntry, IStringCollection
    {
        private readonly List<string> m_Items = new List<string>();

        public FieldTypeEnum Type => throw new NotImplementedException("DefaultMultiEntryClass.Type");
        public int Count => m_Items.Count;
        public string this[int lIndex] { get => m_Items[lIndex]; set => m_Items[lIndex] = value; }
        public void Add(string bstrItem) => m_Items.Add(bstrItem);
        public void Remove(int inIndex) => m_Items.RemoveAt(inIndex);
        public void RemoveAll() => m_Items.Clear();

        public void Insert(MultiLookupLocationEnum eIndex, string bstrItem)
        {
            int index = eIndex == MultiLookupLocationEnum.SML_EOF ? m_Items.Count : eIndex == MultiLookupLocationEnum.SML_BOF ? 0 : (int)eIndex;
            m_Items.Insert(index, bstrItem);
        }
    }

    /// <summary>A date with month, day and year (each may be unknown) and its text forms.</summary>
    public interface ISLTDate
    {
        void SetValues(int lMonth, int lDay, int lYear);
        void Parse(string bstrDate, string bstrFormat, string bstrNumeric, string bstrShortMonth, string bstrLongMonth);
        string ToString(string bstrFormat, string bstrNumeric, string bstrShortMonth, string bstrLongMonth);
    }

    /// <summary>A time with hour, minute and second (each may be unknown) and its text forms.</summary>
    public interface ISLTTime
    {
        int Hour { set; }
        int Minute { set; }
        int Second { set; }
        void PutValues(int lHour, int lMinute, int lSecond);
        void Parse(string bstrTime, string bstrFormat, string bstrReplacement);
        string ToString(string bstrFormat, string bstrReplacement);
    }

    /// <summary>A fuzzy date: month, day and year (0: unknown, -1: any), read and printed with a date format.</summary>
    public class DefaultFuzzyDateClass : IFuzzyDate, ISLTDate
    {
        public int Month { get; set; }
        public int Day { get; set; }
        public int Year { get; set; }

        public void SetValues(int lMonth, int lDay, int lYear)
        {
            Month = lMonth;
            Day = lDay;
            Year = lYear;
        }

        // Parts the text leaves out are unknown (0); a text that is no date throws the field format error (0x80DA001B).
        public void Parse(string bstrDate, string bstrFormat, string bstrNumeric, string bstrShortMonth, string bstrLongMonth)
        {
            FuzzyDateText.Parse(bstrDate, bstrFormat, bstrNumeric, bstrShortMonth, bstrLongMonth, 0, out int month, out int day, out int year);
            SetValues(month, day, year);
        }

        public string ToString(string bstrFormat, string bstrNumeric, string bstrShortMonth, string bstrLongMonth)
            => FuzzyDateText.Format(Month, Day, Year, bstrFormat, bstrNumeric, bstrShortMonth, bstrLongMonth);
    }

    /// <summary>A fuzzy time: hour, minute and second (-1: unknown, -2: any), read and printed with a time format.</summary>
    public class DefaultFuzzyTimeClass : IFuzzyTime, ISLTTime
    {
        public int Hour { get; set; }
        public int Minute { get; set; }
        public int Second { get; set; }

        public void PutValues(int lHour, int lMinute, int lSecond)
        {
            Hour = lHour;
            Minute = lMinute;
            Second = lSecond;
        }

        public void GetValues(out int plHour, out int plMinute, out int plSecond)
        {
            plHour = Hour;
            plMinute = Minute;
            plSecond = Second;
        }

        // Unknown parts are -1; a text that is no time throws the field format error (0x80DA001B).
        public void Parse(string bstrTime, string bstrFormat, string bstrReplacement)
        {
            if (!FuzzyTimeText.TryParse(bstrTime, bstrReplacement, out int hour, out int minute, out int second))
            {
                throw new COMException("\"" + bstrTime + "\" is not a time in the format " + bstrFormat + ".", FuzzyDateText.FormatError);
            }
            PutValues(hour, minute, second);
        }

        public string ToString(string bstrFormat, string bstrReplacement)
            => FuzzyTimeText.Format(Hour, Minute, Second, bstrFormat, bstrReplacement);
    }

    /// <summary>Coclass interface of the date parser configuration (the code creates it with new).</summary>
    [ComImport, Guid("3DEF358E-7ABD-4474-88C6-6F49D36162FE"), CoClass(typeof(DateParserConfigClass))]
    public interface DateParserConfig : IDateParserConfig
    {
    }

    /// <summary>The date formats a date parser works with.</summary>
    public class DateParserConfigClass : DateParserConfig
    {
        public string DisplayFormat { get; set; }
        public string FuzzyNumericReplacement { get; set; }
        public string FuzzyShortMonthReplacement { get; set; }
        public string FuzzyLongMonthReplacement { get; set; }

        public void Copy(IDateParserConfig pSource)
        {
            DisplayFormat = pSource.DisplayFormat;
            FuzzyNumericReplacement = pSource.FuzzyNumericReplacement;
            FuzzyShortMonthReplacement = pSource.FuzzyShortMonthReplacement;
            FuzzyLongMonthReplacement = pSource.FuzzyLongMonthReplacement;
        }
    }

    /// <summary>Coclass interface of a table definition as the quick-search parser takes it.</summary>
    public interface DefaultTableDef : ITableDef
    {
    }

    /// <summary>Coclass interface of the alias map that guesses column aliases from a table definition.</summary>
    public interface LikelyAliasMap
    {
        DefaultTableDef SourceTableDef { set; }
    }

    /// <summary>The likely-alias map: holds its table definition.</summary>
    public class LikelyAliasMapClass : LikelyAliasMap
    {
        public DefaultTableDef SourceTableDef { get; set; }
    }

    /// <summary>Coclass interface of the e-doc quick-search parser.</summary>
    public interface EDocQuickSearchParser : IQuickSearchWhereClauseParser
    {
        EDocTypeEnum EDocTypeBitmask { set; }
    }

    /// <summary>The e-doc quick-search parser: holds the e-doc types to search; parsing needs the search engine.</summary>
    public class EDocQuickSearchParserClass : EDocQuickSearchParser
    {
        public EDocTypeEnum EDocTypeBitmask { get; set; }
        public IQuery ParseWhereClause(string bstrWhereClause)
            => throw new NotImplementedException("EDocQuickSearchParserClass.ParseWhereClause");
    }

    /// <summary>Coclass interface of the OCR quick-search parser (the code creates it with new).</summary>
    [ComImport, Guid("7E660A1E-D485-40B1-B242-A1B71DBFF019"), CoClass(typeof(OCRQuickSearchParserClass))]
    public interface OCRQuickSearchParser : IQuickSearchWhereClauseParser
    {
    }

    /// <summary>The OCR quick-search parser; parsing needs the search engine.</summary>
    public class OCRQuickSearchParserClass : OCRQuickSearchParser
    {
        public IQuery ParseWhereClause(string bstrWhereClause)
            => throw new NotImplementedException("OCRQuickSearchParserClass.ParseWhereClause");
    }

    /// <summary>Turns a quick-search phrase into a phrase for the text search engine.</summary>
    public interface ITextDocQuickSearchTranslator
    {
        string TranslateQuickSearch(string bstrQuickSearch);
    }

    /// <summary>The text-document quick-search translator: the text for the excerpter.</summary>
    public class TextDocQuickSearchTranslatorClass : ITextDocQuickSearchTranslator
    {
        // The excerpter of the search-engine stand-in reads quick-search text as it is.
        public string TranslateQuickSearch(string bstrQuickSearch) => (bstrQuickSearch ?? string.Empty).Trim();
    }

    /// <summary>Coclass interface of the hot-fact condition of a query.</summary>
    public interface DefaultHotFactSearchField : ISearchField
    {
        HotFactSearchType SearchType { set; }
        int MinNumUsersHotfacting { set; }
    }

    /// <summary>A hot-fact condition: which hot facts and how many users must have set them.</summary>
    public class DefaultHotFactSearchFieldClass : DefaultHotFactSearchField
    {
        public HotFactSearchType SearchType { get; set; }
        public int MinNumUsersHotfacting { get; set; }
    }

    /// <summary>An alert search: the row limit is held; the searches by alert type need the case database.</summary>
    public class DefaultAlertSearchClass : IAlertSearch
    {
        public int MaxNumResults { get; set; }
        public IAlertTypeSearchBag AlertTypeSearches => throw new NotImplementedException("DefaultAlertSearchClass.AlertTypeSearches");
    }

    /// <summary>The search for one alert type: the type and the days around today.</summary>
    public class DefaultAlertTypeSearchClass : IAlertTypeSearch
    {
        public AlertTypeEnum AlertType { get; set; }
        public int RelativeStartDays { get; set; }
        public int RelativeEndDays { get; set; }
    }

    /// <summary>One sort order: column, virtual column and direction.</summary>
    public class DefaultSortOrderClass : ISortOrder
    {
        public SortableVirtualColumnEnum VirtualColumn { get; set; }
        public string ColumnName { get; set; }
        public SortOrderEnum SortOrder { get; set; }
    }

    /// <summary>A list of sort orders.</summary>
    public class DefaultSortOrderCollectionClass : ISortOrderCollection
    {
        private readonly List<object> m_Items = new List<object>();

        public int Count => m_Items.Count;
        public object this[int inIndex] => m_Items[inIndex];
        public void Add(object inItem) => m_Items.Add(inItem);
        public void Remove(int inIndex) => m_Items.RemoveAt(inIndex);
        public IEnumerator GetEnumerator() => m_Items.GetEnumerator();
    }

    /// <summary>The field (or virtual column) a tally counts.</summary>
    public class DefaultTallyFieldClass : ITallyField
    {
        public TallyableVirtualColumnEnum VirtualColumn { get; set; }
        public string FieldName { get; set; }
    }

    /// <summary>A log file that indexers write to.</summary>
    public class FileLogClass : ILog
    {
    }

    /// <summary>A review set as read back: id, name and type.</summary>
    public interface IReviewSetInfo
    {
        string ReviewSetID { get; }
        string ReviewSetName { get; }
        ReviewSetTypeEnum ReviewSetType { get; }
    }

    /// <summary>A review set: a saved query (table, form, where and sort clauses) of a user.</summary>
    public interface IReviewSet
    {
        string ReviewSetID { get; set; }
        string ReviewSetName { get; set; }
        ReviewSetTypeEnum ReviewSetType { get; set; }
        string UserName { get; set; }
        string TableName { get; set; }
        string FormName { get; set; }
        string WhereClause { get; set; }
        string SortClause { get; set; }
    }

    /// <summary>Coclass interface of a review set.</summary>
    public interface DefaultReviewSet : IReviewSet
    {
    }

    /// <summary>Coclass interface of a review set's summary.</summary>
    public interface DefaultReviewSetInfo : IReviewSetInfo
    {
    }

    /// <summary>A review set's fields.</summary>
    public class DefaultReviewSetClass : DefaultReviewSet
    {
        public string ReviewSetID { get; set; }
        public string ReviewSetName { get; set; }
        public ReviewSetTypeEnum ReviewSetType { get; set; }
        public string UserName { get; set; }
        public string TableName { get; set; }
        public string FormName { get; set; }
        public string WhereClause { get; set; }
        public string SortClause { get; set; }
    }

    /// <summary>Reads, saves and deletes the review sets of a case.</summary>
    public interface IReviewSetManager
    {
        void Initialize(string bstrInstallPath, string bstrCasePath);
        DefaultReviewSet GetReviewSet(string bstrReviewSetID);
        void PutReviewSet(DefaultReviewSet pReviewSet, bool bOverwrite);
        void DeleteReviewSet(string bstrReviewSetID);
        IReviewSetInfoCollection GetAllReviewSetInfo();
        IReviewSetInfoCollection GetUsersReviewSetInfo(string bstrUserName);
    }

    /// <summary>The review-set manager: the review sets of a case, kept in one XML file beside the case file.</summary>
    public class DefaultReviewSetManagerClass : IReviewSetManager
    {
        private string m_File;

        public void Initialize(string bstrInstallPath, string bstrCasePath)
        {
            m_File = System.IO.Path.ChangeExtension(bstrCasePath, ".reviewsets.xml");
        }

        public DefaultReviewSet GetReviewSet(string bstrReviewSetID)
        {
            return Load().Find(r => r.ReviewSetID == bstrReviewSetID);
        }

        public void PutReviewSet(DefaultReviewSet pReviewSet, bool bOverwrite)
        {
            List<DefaultReviewSet> sets = Load();
            int index = sets.FindIndex(r => r.ReviewSetID == pReviewSet.ReviewSetID);
            if (index >= 0 && !bOverwrite)
                throw new COMException("The review set exists already.", unchecked((int)0x80DA0020));
            if (index >= 0)
                sets[index] = pReviewSet;
            else
                sets.Add(pReviewSet);
            Save(sets);
        }

        public void DeleteReviewSet(string bstrReviewSetID)
        {
            List<DefaultReviewSet> sets = Load();
            sets.RemoveAll(r => r.ReviewSetID == bstrReviewSetID);
            Save(sets);
        }

        public IReviewSetInfoCollection GetAllReviewSetInfo()
        {
            return new ReviewSetInfoCollection(Load());
        }

        public IReviewSetInfoCollection GetUsersReviewSetInfo(string bstrUserName)
        {
            return new ReviewSetInfoCollection(Load().FindAll(r => string.Equals(r.UserName, bstrUserName, StringComparison.OrdinalIgnoreCase)));
        }

        private static readonly string[] s_Fields = { "ReviewSetID", "ReviewSetName", "ReviewSetType", "UserName", "TableName", "FormName", "WhereClause", "SortClause" };

        private List<DefaultReviewSet> Load()
        {
            List<DefaultReviewSet> sets = new List<DefaultReviewSet>();
            if (!System.IO.File.Exists(m_File))
                return sets;
            System.Xml.XmlDocument document = new System.Xml.XmlDocument();
            document.Load(m_File);
            foreach (System.Xml.XmlElement element in document.DocumentElement.ChildNodes)
            {
                DefaultReviewSetClass set = new DefaultReviewSetClass();
                set.ReviewSetID = element.GetAttribute("ReviewSetID");
                set.ReviewSetName = element.GetAttribute("ReviewSetName");
                set.ReviewSetType = (ReviewSetTypeEnum)Enum.Parse(typeof(ReviewSetTypeEnum), element.GetAttribute("ReviewSetType"));
                set.UserName = element.GetAttribute("UserName");
                set.TableName = element.GetAttribute("TableName");
                set.FormName = element.GetAttribute("FormName");
                set.WhereClause = element.GetAttribute("WhereClause");
                set.SortClause = element.GetAttribute("SortClause");
                sets.Add(set);
            }
            return sets;
        }

        private void Save(List<DefaultReviewSet> sets)
        {
            System.Xml.XmlDocument document = new System.Xml.XmlDocument();
            document.AppendChild(document.CreateElement("ReviewSets"));
            foreach (DefaultReviewSet set in sets)
            {
                System.Xml.XmlElement element = document.CreateElement("ReviewSet");
                string[] values = { set.ReviewSetID, set.ReviewSetName, set.ReviewSetType.ToString(), set.UserName, set.TableName, set.FormName, set.WhereClause, set.SortClause };
                for (int i = 0; i < s_Fields.Length; i++)
                    element.SetAttribute(s_Fields[i], values[i] ?? string.Empty);
                document.DocumentElement.AppendChild(element);
            }
            document.Save(m_File);
        }

        private class ReviewSetInfo : DefaultReviewSetInfo
        {
            public string ReviewSetID { get; set; }
            public string ReviewSetName { get; set; }
            public ReviewSetTypeEnum ReviewSetType { get; set; }
        }

        private class ReviewSetInfoCollection : IReviewSetInfoCollection
        {
            private readonly List<DefaultReviewSet> m_Sets;

            public ReviewSetInfoCollection(List<DefaultReviewSet> sets)
            {
                m_Sets = sets;
            }

            public int Count => m_Sets.Count;

            public DefaultReviewSetInfo this[int lIndex]
                => new ReviewSetInfo { ReviewSetID = m_Sets[lIndex].ReviewSetID, ReviewSetName = m_Sets[lIndex].ReviewSetName, ReviewSetType = m_Sets[lIndex].ReviewSetType };
        }
    }

    /// <summary>Events of a record whose fields are being changed.</summary>
    public interface ITypedRecordEvents
    {
        void FieldWillChange(string a, ref bool b);
        void FieldHasChanged(string a);
    }

    public delegate void ITypedRecordEvents_FieldWillChangeEventHandler(string a, out bool b);
    public delegate void ITypedRecordEvents_FieldHasChangedEventHandler(string a);
}
