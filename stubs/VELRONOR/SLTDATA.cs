// Stand-in declarations for the SLTDATA type library (imported as VELRONOR): the interfaces that the
// interop declarations of Interop.VELRONOR and Interop.BELDEVIK or the project's code name and that neither import holds.
// Built into Interop.VELRONOR. Members are the ones the declarations and the project's code call.
using System;
using System.Collections;

namespace VELRONOR
{
    /// <summary>A forward-only/scrollable record set over one table or query result.</summary>
    public interface ITypedRecordSet
    {
        void MoveFirst();
        void MoveNext();
        void MovePrevious();
        void MoveLast();
        void Move(int lRowNum);
        string GetFullString(object vtColumn);
        string GetPreviewString(object vtColumn);
        int GetLong(object vtColumn);
        double GetDouble(object vtColumn);
        IFuzzyDate GetFuzzyDate(object vtColumn);
        IFuzzyTime GetFuzzyTime(object vtColumn);
        DateTime GetTimestamp(object vtColumn);
        decimal GetCurrency(object vtColumn);
        IComplexValue GetComplexValue(object vtColumn);
        string SourceTable { get; }
        bool Eof { get; }
        bool Bof { get; }
        int AbsolutePosition { get; set; }
        int RecordCount { get; }
        IRecordSetFieldCollection Fields { get; }
        bool get_IsFieldNull(object vtColumn);
        void Close();
        VirtualColumnAvailableEnum get_VirtualColumnValue(VirtualColumnEnum eCol, ref object vtValue);
    }

    /// <summary>A record set whose current row can be changed.</summary>
    public interface IWritableRecordSet : ITypedRecordSet
    {
        void PutString(object vtColumn, string bstrValue);
        void PutLong(object vtColumn, int lValue);
        void PutDouble(object vtColumn, double dblValue);
        void PutFuzzyDate(object vtColumn, IFuzzyDate pdtValue);
        void PutFuzzyTime(object vtColumn, IFuzzyTime ptmValue);
        void PutTimestamp(object vtColumn, DateTime dtValue);
        void PutCurrency(object vtColumn, decimal cyValue);
        void PutComplexValue(object vtColumn, IComplexValue pValue);
        void PutNull(object vtColumn);
        bool IsRowModified { get; }
        bool get_IsFieldChanged(object vtColumnName);
    }

    /// <summary>One record of a record set.</summary>
    public interface ITypedRecord
    {
    }

    /// <summary>A column of a record set.</summary>
    public interface IRecordSetField
    {
        string Name { get; }
        FieldTypeEnum Type { get; }
        int DefinedSize { get; }
        bool IsNullable { get; }
        bool IsReadOnly { get; }
    }

    /// <summary>A column of a table definition.</summary>
    public interface IDBField
    {
        string Name { get; }
        FieldTypeEnum Type { get; }
        bool IsIndexed { get; }
        bool IsSystemField { get; }
        bool IsUnique { get; }
    }

    public interface IDBFieldCollection : IEnumerable
    {
        int Count { get; }
        IDBField get_Item(int inIndex);
        IDBField get_NamedItem(string bstrName);
        bool ItemExists(object vtItem);
    }

    /// <summary>A value made of several parts (multi-entry fields).</summary>
    public interface IComplexValue
    {
    }

    /// <summary>A query: table, search tree, sort and row limit.</summary>
    public interface IQuery
    {
        string TableName { get; set; }
        int MaxNumRecords { get; set; }
        ISearchTree SearchTree { get; }
        ISortOrderCollection SortCollection { get; }
        IWritableVirtualColumnCollection VirtualColumns { get; }
        void AppendSort(ISortOrder pSortOrder);
        void ClearSort();
        object get_Property(QueryPropertyEnum eProperty);
        void set_Property(QueryPropertyEnum eProperty, object vtValue);
    }

    /// <summary>The WHERE tree of a query: condition nodes joined by connectors.</summary>
    public interface ISearchTree
    {
        ISearchField SearchRoot { get; set; }
        void AppendSearchField(ISearchField pSearchField, FilterConnectorEnum eConnector);
    }

    /// <summary>Parses quick-search text into a query.</summary>
    public interface IQuickSearchWhereClauseParser
    {
        IQuery ParseWhereClause(string bstrWhereClause);
    }

    /// <summary>Parses a sort clause into sort orders.</summary>
    public interface IQuickSearchSortClauseParser
    {
        ISortOrderCollection ParseSortClause(string bstrSortClause);
    }

    /// <summary>Date formats a date parser works with.</summary>
    public interface IDateParserConfig
    {
        string DisplayFormat { get; set; }
        string FuzzyNumericReplacement { get; set; }
        string FuzzyShortMonthReplacement { get; set; }
        string FuzzyLongMonthReplacement { get; set; }
        void Copy(IDateParserConfig pSource);
    }

    /// <summary>An object that parses dates with a date parser configuration.</summary>
    public interface IDateParseInitialize
    {
        IDateParserConfig DateParserConfig { get; }
    }

    /// <summary>Date formats an object that prints dates works with.</summary>
    public interface IDateFormatterConfig
    {
        string DisplayFormat { set; }
        string FuzzyNumericReplacement { set; }
        string FuzzyShortMonthReplacement { set; }
        string FuzzyLongMonthReplacement { set; }
    }

    /// <summary>Query syntax help: the operators each column of a table accepts.</summary>
    public interface IQuerySyntax
    {
        int Count { get; }
        IQuerySyntaxItemCollection this[int lIndex] { get; }
    }

    /// <summary>The operators one column accepts.</summary>
    public interface IQuerySyntaxItemCollection
    {
        string FieldName { get; }
        int Count { get; }
        IQuerySyntaxItem this[int lIndex] { get; }
    }

    /// <summary>One operator of the query syntax.</summary>
    public interface IQuerySyntaxItem
    {
        string Description { get; }
        string Operator { get; }
    }

    /// <summary>Gives the query syntax of a table.</summary>
    public interface IQuerySyntaxProvider
    {
        IQuerySyntax GetQuerySyntaxForTable(ITableDef pTableDef);
    }

    /// <summary>The virtual columns a query asks for.</summary>
    public interface IWritableVirtualColumnCollection : IVirtualColumnCollection
    {
        void Add(VirtualColumnEnum eColumn);
    }

    /// <summary>A condition node of a query's search tree.</summary>
    public interface ISearchField
    {
    }

    /// <summary>Named string values handed to the data objects.</summary>
    public interface ISLTPropertyBag
    {
        void Write(string bstrName, string bstrValue);
        string Read(string bstrName);
    }

    /// <summary>Creates the data-layer objects of an open database.</summary>
    public interface IDataObjectFactory
    {
        object GetDataObject(ObjectTypeEnum eType);
        ISchemaReader GetSchemaReader();
        IQueryHandler GetQueryHandler();
    }

    /// <summary>Reads the schema of a database: tables, columns, row counts.</summary>
    public interface ISchemaReader
    {
        ITableDef GetTableDef(string bstrTableName, bool bIncludeVirtual);
        int GetTableRowCount(string bstrTableName, bool bApproximate);
        bool TableExists(string bstrTableName);
        bool TableHasField(string bstrTableName, string bstrFieldName);
    }

    /// <summary>Reads the system information of a database.</summary>
    public interface IDBSysInfoReader
    {
    }

    /// <summary>Hot facts: rows a user has flagged.</summary>
    public interface IHotFactManager
    {
        bool IsTableHotFactable(string bstrTableName);
        bool IsRowHotFactedByCurrentUser(ITypedRecordSet pRecordSet);
        void SetHotFactForRow(ITypedRecordSet pRecordSet, bool bHotFact);
    }

    /// <summary>A record set whose current row can be deleted.</summary>
    public interface IDeletableRecordSet
    {
        void DeleteCurrentRow();
    }

    /// <summary>Gives the form descriptions and the meta columns of the tables.</summary>
    public interface IFormDescriptionProvider
    {
        IFormDescription GetFormDescription(string bstrFormName);
        ITableFieldCollection get_TableFieldCollection(string bstrTableName);
    }

    /// <summary>The description of a form: its fields and their properties.</summary>
    public interface IFormDescription
    {
        IFormFieldCollection Fields { get; }
        ILookupDescriptions get_Lookups(IFormField pField);
    }

    /// <summary>The fields of a form.</summary>
    public interface IFormFieldCollection
    {
        int Count { get; }
        IFormField this[string bstrName] { get; }
        IFormField get_Item(int lIndex);
        IFormField get_NamedItem(string bstrName);
        bool ItemExists(string bstrName);
    }

    /// <summary>A field of a form.</summary>
    public interface IFormField
    {
        string Name { get; }
        bool get_Property(FormFieldPropertyEnum eProperty);
    }

    /// <summary>The lookup tables of a form field.</summary>
    public interface ILookupDescriptions
    {
        int Count { get; }
        ILookupDescription this[int lIndex] { get; }
        ILookupDescription get_LookupDescription(int lIndex);
    }

    /// <summary>A lookup table: its table, column, key and value columns.</summary>
    public interface ILookupDescription
    {
        string LookupTable { get; }
        string Column { get; }
        string Key { get; }
        string Value { get; }
    }

    public interface IFormDescriptionAdmin
    {
    }

    public interface ILog
    {
    }

    public interface ISLTErrorHandler
    {
    }

    public interface IImage
    {
    }

    public interface IChangeHistory
    {
    }

    public interface IGlobalReplaceResults
    {
    }

    public interface IFieldPermissionContainer
    {
        FieldPermissionEnum get_Permission(string bstrFieldName);
    }

    public interface ITextFormatSpec
    {
    }

    public interface IBriefcase
    {
    }

    public interface IBriefcaseSummary
    {
    }

    public interface IDataLoaderParameters
    {
    }

    public interface IWritableImageRecord
    {
    }

    public interface IWritableImageRecord0
    {
    }

    public interface IRenumberingProductionSet
    {
    }

    public interface ILockToken
    {
    }

    /// <summary>Coclass interface of ModuleInfoClass.</summary>
    public interface ModuleInfo : IModuleInfo
    {
    }

    /// <summary>Coclass interface of AsyncQueryHandlerProxyClass.</summary>
    public interface AsyncQueryHandlerProxy : IAsyncQueryHandler, IAsyncQueryHandlerEvents_Event
    {
    }

    /// <summary>Events of an asynchronous query.</summary>
    public interface IAsyncQueryHandlerEvents
    {
        void QueryStarted(IQueryHandler a, string b);
        void QueryProgress(IQueryHandler a, string b, int c);
        void QueryStatus(IQueryHandler a, string b, QueryStatusLevelEnum c, string d);
        void QueryComplete(IQueryHandler a, string b, ITypedRecordSet c);
        void QueryAborted(IQueryHandler a, string b);
        void QueryFailed(IQueryHandler a, string b, string c);
    }

    public interface IAsyncQueryHandlerEvents_Event
    {
    }

    public delegate void IAsyncQueryHandlerEvents_QueryStartedEventHandler(IQueryHandler a, string b);
    public delegate void IAsyncQueryHandlerEvents_QueryProgressEventHandler(IQueryHandler a, string b, int c);
    public delegate void IAsyncQueryHandlerEvents_QueryStatusEventHandler(IQueryHandler a, string b, QueryStatusLevelEnum c, string d);
    public delegate void IAsyncQueryHandlerEvents_QueryCompleteEventHandler(IQueryHandler a, string b, ITypedRecordSet c);
    public delegate void IAsyncQueryHandlerEvents_QueryAbortedEventHandler(IQueryHandler a, string b);
    public delegate void IAsyncQueryHandlerEvents_QueryFailedEventHandler(IQueryHandler a, string b, string c);
}
