// Stand-in declarations for the SLTDATA type library (imported as VELRONOR): the interfaces that the
// interop declarations of 002_Swhistle and 001_C name and that neither import holds. Built into
// Interop.VELRONOR. Members are the ones the declarations and the project's code call.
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
        VirtualColumnAvailableEnum get_VirtualColumnValue(VirtualColumnEnum eCol, out object vtValue);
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
    }

    /// <summary>A condition node of a query's search tree.</summary>
    public interface ISearchField
    {
    }

    /// <summary>Named string values handed to the data objects.</summary>
    public interface ISLTPropertyBag
    {
        void Write(string bstrName, string bstrValue);
    }

    /// <summary>Creates the data-layer objects of an open database.</summary>
    public interface IDataObjectFactory
    {
        object GetDataObject(ObjectTypeEnum eType);
    }

    /// <summary>The description of a form: its fields and their properties.</summary>
    public interface IFormDescription
    {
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
