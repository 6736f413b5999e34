/*
 * Declares COM interfaces through which .NET code calls an unmanaged component for queries,
 * full-text indexing, fuzzy matching and global replace. Each interface has a fixed Guid. Those
 * marked InterfaceType 1 (InterfaceIsIUnknown) are called only through their vtable, so the
 * declared member order is the slot order, and reordering, adding or removing a member shifts
 * every later call. Strings cross as BSTRs and references as COM interfaces. Many members return
 * other interfaces declared here, such as collections, results and string iterators, so a caller
 * moves from a factory or processor down to plain values.
 */
namespace VELRONOR
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// TypeLibType 0x180 is FOleAutomation 0x100 plus FNonExtensible 0x80. The three getters take
    /// the first three slots in the order shown.
    /// </summary>
    [ComImport, Guid("BCD37D68-62E3-4352-B243-722B31BC3BC1"), TypeLibType((short)0x180), InterfaceType((short)1)]
    public interface IFormSummary
    {
        [DispId(0x60020000)]
        string Description { [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x60020001)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x60020002)]
        string Table { [return: MarshalAs(UnmanagedType.BStr)] get; }
    }

    /// <summary>
    /// Values come out through repeated GetNext calls rather than as an array. Count, Reset,
    /// GetNext and Eof are four separate COM calls.
    /// </summary>
    [ComImport, TypeLibType(0x100), InterfaceType((short)1), Guid("66C488B5-7E97-4190-AFB5-F0790B7534AA")]
    public interface IForwardOnlyStringIterator
    {
        [DispId(0x60020000)]
        int Count { get; }
        void Reset();
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetNext();
        bool Eof();
    }

    /// <summary>
    /// Each item pairs a column, an operator and a value with a connector and integer counts of
    /// opening and closing parentheses. Read in order, a list of items can therefore spell out a
    /// grouped condition as flat rows.
    /// </summary>
    [ComImport, Guid("80F1A466-32DD-4A71-9D25-940EBB62869E"), InterfaceType((short)1), TypeLibType((short)0x100)]
    public interface IFullBooleanItem
    {
        [DispId(0x60020000)]
        FilterConnectorEnum Connector { get; }
        [DispId(0x60020001)]
        int OpenParens { get; }
        [DispId(0x60020002)]
        string ColumnName { [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x60020003)]
        QueryOperatorEnum Operator { get; }
        [DispId(0x60020004)]
        string Value { [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x60020005)]
        int CloseParens { get; }
    }

    /// <summary>
    /// This interface has no InterfaceType attribute, so it takes the default dual layout.
    /// TypeLibType 0x1100 is FDispatchable 0x1000 plus FOleAutomation 0x100.
    /// </summary>
    [ComImport, TypeLibType(0x1100), Guid("B501916E-DBDC-478E-88C2-EE3F2039E80E")]
    public interface IFullBooleanItemCollection : System.Collections.IEnumerable
    {
        [DispId(1)]
        int Count { get; }
        /// <summary>
        /// DispId 0 makes the indexer the default member for late-bound callers.
        /// </summary>
        [DispId(0)]
        IFullBooleanItem this[ [In] int inIndex] { [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// The runtime supplies this body, and the custom marshaler wraps the returned COM
        /// enumerator as an IEnumerator, which lets foreach work. The new modifier hides
        /// IEnumerable.GetEnumerator so the call goes through this marshaled slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Turns a query into the item collection above. It is the only member shown that returns an
    /// IFullBooleanItemCollection.
    /// </summary>
    [ComImport, TypeLibType(0x100), Guid("017D3FB4-5C0A-41E9-995C-555E7F3B6D1A"), InterfaceType((short)1)]
    public interface IFullBooleanProcessor
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        IFullBooleanItemCollection GetFullBooleanItemsForQuery([In, MarshalAs(UnmanagedType.Interface)] IQuery pQuery);
    }

    /// <summary>
    /// This interface has the same four slots as IFullTextIndexer0, except that both indexing calls
    /// here take an ILog. The two Guids differ, so the object answers each QueryInterface on its
    /// own, and support for one interface does not imply support for the other.
    /// </summary>
    [ComImport, TypeLibType(0x100), InterfaceType((short)1), Guid("5847ECBD-A69C-4C2B-A5FA-EECDB7FD4933")]
    public interface IFullTextIndexer
    {
        bool IsIndexed();
        bool NeedsIndexing();
        void IndexIncrementally([In, MarshalAs(UnmanagedType.Interface)] ILog pLog);
        void IndexAll([In, MarshalAs(UnmanagedType.Interface)] ILog pLog);
    }

    [ComImport, TypeLibType(0x100), Guid("C72CB561-DE49-469D-B519-EFA2305BC8B3"), InterfaceType((short)1)]
    public interface IFullTextIndexer0
    {
        bool IsIndexed();
        bool NeedsIndexing();
        void IndexIncrementally();
        void IndexAll();
    }

    /// <summary>
    /// SearchString and FieldNames each have a getter and a setter, so each one takes two
    /// consecutive vtable slots with the getter first.
    /// </summary>
    [ComImport, InterfaceType((short)1), Guid("75203236-8365-4A22-9160-7FB2130A14A4"), TypeLibType((short)0x100)]
    public interface IFullTextSearchField : ISearchField
    {
        [DispId(0x60020000)]
        FilterTypeEnum FilterType { get; }
        [DispId(0x60030000)]
        string SearchString { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x60030002)]
        IStringCollection FieldNames { [return: MarshalAs(UnmanagedType.Interface)] get; [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        [DispId(0x60030004)]
        bool SearchAllPossibleFields { get; }
    }

    /// <summary>
    /// Month, Day and Year are independent settable integers. Nothing in the declaration ties them
    /// together, so each assignment is a separate COM call.
    /// </summary>
    [ComImport, Guid("AA73D303-C658-40DB-9CE8-57EA5EAF857A"), TypeLibType((short)0x100), InterfaceType((short)1)]
    public interface IFuzzyDate
    {
        [DispId(0x60020000)]
        int Month { get; [param: In] set; }
        [DispId(0x60020002)]
        int Day { get; [param: In] set; }
        [DispId(0x60020004)]
        int Year { get; [param: In] set; }
    }

    /// <summary>
    /// Instances come from GetNewMatchCriteria on either vocab provider interface, and they are
    /// passed back into that provider's GetMatches.
    /// </summary>
    [ComImport, TypeLibType(0x100), InterfaceType((short)1), Guid("F22F2366-D159-4813-94AB-1487D5BB71E5")]
    public interface IFuzzyMatchCriteria
    {
        [DispId(0x60020000)]
        string MatchString { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x60020002)]
        int MatchPercentage { get; [param: In] set; }
    }

    [ComImport, InterfaceType((short)1), Guid("D19A3438-C5C7-4430-BB08-E583AE736FCA"), TypeLibType((short)0x100)]
    public interface IFuzzyMatchResults
    {
        [DispId(0x60020000)]
        string Phrase { [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x60020001)]
        string Connector { [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x60020002)]
        IForwardOnlyStringIterator Matches { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// There is a Count and an indexer but no enumerator, and the indexer's DispId 0x60020001 is
    /// not the default member. Callers therefore loop by index, and each entry exposes its matches
    /// as a string iterator.
    /// </summary>
    [ComImport, InterfaceType((short)1), TypeLibType((short)0x100), Guid("73FBDB01-A052-4234-A4F7-D7E7C6DB02A5")]
    public interface IFuzzyMatchResultsCollection
    {
        [DispId(0x60020000)]
        int Count { get; }
        [DispId(0x60020001)]
        IFuzzyMatchResults this[ [In] int lIndex] { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// All three fields can be read or written one at a time or together through GetValues and
    /// PutValues. The six property accessors come first in the vtable, so those two methods occupy
    /// the seventh and eighth slots.
    /// </summary>
    [ComImport, TypeLibType(0x100), Guid("7BF3C12D-073D-4843-ABCF-3FBE60D284CD"), InterfaceType((short)1)]
    public interface IFuzzyTime
    {
        [DispId(0x60020000)]
        int Hour { get; [param: In] set; }
        [DispId(0x60020002)]
        int Minute { get; [param: In] set; }
        [DispId(0x60020004)]
        int Second { get; [param: In] set; }
        void GetValues(out int plHour, out int plMinute, out int plSecond);
        void PutValues([In] int lHour, [In] int lMinute, [In] int lSecond);
    }

    /// <summary>
    /// The vocab type is fixed when IFuzzyVocabProviderFactory creates this provider. GetMatches
    /// returns grouped results, each with a phrase, a connector and its own matches.
    /// </summary>
    [ComImport, InterfaceType((short)1), Guid("17EF4CCA-280F-4EEB-BFB4-680F6920595F"), TypeLibType((short)0x100)]
    public interface IFuzzyVocabProvider
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        IFuzzyMatchCriteria GetNewMatchCriteria();
        [return: MarshalAs(UnmanagedType.Interface)]
        IFuzzyMatchResultsCollection GetMatches([In, MarshalAs(UnmanagedType.Interface)] IFuzzyMatchCriteria pMatchCriteria);
        int GetNumberOfUniqueWords();
    }

    /// <summary>
    /// Here every call takes a VocabTypeEnum, SupportsFuzzyVocab can be checked first, and
    /// GetMatches returns one flat string iterator instead of grouped results.
    /// </summary>
    [ComImport, TypeLibType(0x100), Guid("2FCCD2D5-14E4-411D-BDFF-B7976DBB8015"), InterfaceType((short)1)]
    public interface IFuzzyVocabProvider0
    {
        bool SupportsFuzzyVocab([In] VocabTypeEnum eVocabType);
        [return: MarshalAs(UnmanagedType.Interface)]
        IFuzzyMatchCriteria GetNewMatchCriteria();
        [return: MarshalAs(UnmanagedType.Interface)]
        IForwardOnlyStringIterator GetMatches([In] VocabTypeEnum eVocabType, [In, MarshalAs(UnmanagedType.Interface)] IFuzzyMatchCriteria pMatchCriteria);
        int GetNumberOfUniqueWords([In] VocabTypeEnum eVocabType);
    }

    /// <summary>
    /// GetFuzzyVocabProvider takes both the type and the table name, which yields the typed
    /// provider above.
    /// </summary>
    [ComImport, TypeLibType(0x100), Guid("C5A0A857-36B2-4B7B-9F98-49FE03479DA0"), InterfaceType((short)1)]
    public interface IFuzzyVocabProviderFactory
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        IFuzzyVocabProvider GetFuzzyVocabProvider([In] VocabTypeEnum eType, [In, MarshalAs(UnmanagedType.BStr)] string strTable);
        bool TableSupportsFuzzyVocab([In] VocabTypeEnum eType, [In, MarshalAs(UnmanagedType.BStr)] string strTable);
    }

    /// <summary>
    /// GetFuzzyVocabProvider takes only the table name and returns the per-call typed provider.
    /// TableSupportsFuzzyVocab has the same signature in both factories.
    /// </summary>
    [Guid("98A819BC-DDC3-40D1-A2F2-10EA25DB4ED7"), TypeLibType((short)0x100), InterfaceType((short)1), ComImport]
    public interface IFuzzyVocabProviderFactory0
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        IFuzzyVocabProvider0 GetFuzzyVocabProvider([In, MarshalAs(UnmanagedType.BStr)] string strTable);
        bool TableSupportsFuzzyVocab([In] VocabTypeEnum eType, [In, MarshalAs(UnmanagedType.BStr)] string strTable);
    }

    /// <summary>
    /// Progress, status and cancellation are three separate calls. Only CancelRequested returns a
    /// value.
    /// </summary>
    [Guid("B7219597-8D07-4B65-BDAC-C02B4A52DE96"), ComImport, TypeLibType(0x180), InterfaceType((short)1)]
    public interface IGlobalReplaceCallbacks
    {
        void ReportProgress([In] int lProgress);
        void ReportStatus([In] ProcessStatusLevelEnum eStatusLevel, [In, MarshalAs(UnmanagedType.BStr)] string strStatusText);
        bool CancelRequested();
    }

    [ComImport, Guid("2E27BB1B-A1C4-485F-BA8B-263DC542460F"), InterfaceType((short)1), TypeLibType((short)0x100)]
    public interface IGlobalReplaceCallbacks1 : IGlobalReplaceCallbacks
    {
        /// <summary>
        /// The base methods are declared again with new, in the base order, because a .NET COM
        /// interface does not inherit its base's vtable slots. Without them, ReportGRStatus would
        /// take ReportProgress's slot and calls would land in the wrong method.
        /// </summary>
        new void ReportProgress([In] int lProgress);
        new void ReportStatus([In] ProcessStatusLevelEnum eStatusLevel, [In, MarshalAs(UnmanagedType.BStr)] string strStatusText);
        new bool CancelRequested();
        void ReportGRStatus([In] ProcessStatusLevelEnum eStatusLevel, [In, MarshalAs(UnmanagedType.BStr)] string strStatusText, [In, MarshalAs(UnmanagedType.BStr)] string strTableName);
    }

    /// <summary>
    /// The error handler is read and set through explicit Get and Put methods rather than through a
    /// property.
    /// </summary>
    [ComImport, Guid("2187E396-8A58-467D-851E-00C9C360B6C5"), TypeLibType((short)0x180), InterfaceType((short)1)]
    public interface IGlobalReplaceConfiguration
    {
        [DispId(0x60020000)]
        GlobalReplaceOperationEnum Operation { get; }
        [return: MarshalAs(UnmanagedType.Interface)]
        ISLTErrorHandler GetErrorHandler();
        void PutErrorHandler([In, MarshalAs(UnmanagedType.Interface)] ISLTErrorHandler pErrorHandler);
    }

    [Guid("E1BB0304-09F7-4A20-8EB1-B81D1E486C4B"), InterfaceType((short)1), ComImport, TypeLibType(0x180)]
    public interface IGlobalReplaceElement
    {
        [DispId(0x60020000)]
        GlobalReplaceElementTypeEnum Type { get; }
        [DispId(0x60020001)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x60020002)]
        IGlobalReplaceConfiguration Configuration { [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60020003)]
        string ID { [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Replace and UndoReplace each return their own results object, while CommitReplace
        /// returns nothing. A failing HRESULT from any of them reaches .NET callers as an
        /// exception, because none of them uses PreserveSig.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        IGlobalReplaceResults Replace();
        [return: MarshalAs(UnmanagedType.Interface)]
        IGlobalReplaceResults UndoReplace();
        void CommitReplace();
    }
}
