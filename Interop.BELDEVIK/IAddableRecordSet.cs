/*
 * Declares a record set interface reached through IUnknown vtable calls. Its cursor members are
 * the Move methods plus Bof, Eof and AbsolutePosition. Typed Get methods read column values, and
 * the Put methods and PutNull write them. AddNew, CommitNewRow, CancelNewRow and IsNewRow cover
 * new rows. Every column argument is an object marshaled as a VARIANT, so one method serves
 * whatever column identifier the native side accepts. Because a ComImport interface binds by slot,
 * declaration order is the vtable order: inserting, removing or reordering members would call the
 * wrong native method, and the DispIds only label members.
 */
namespace BELDEVIK {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    /// <summary>
    /// InterfaceIsIUnknown means no IDispatch slots come before these methods. FOleAutomation marks
    /// every parameter type as Automation-compatible, which the VARIANT, BSTR, CY and DATE
    /// marshaling below relies on.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [Guid("A3C6181D-33A2-49C5-AF40-A8E9C20836E3")]
    public interface IAddableRecordSet : IWritableRecordSet {
        void MoveFirst();
        void MoveNext();
        void MovePrevious();
        void MoveLast();
        void Move([In] int lRowNum);
        /// <summary>
        /// The marshaler converts the returned BSTR into a managed string and frees the native
        /// buffer, so callers never release it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetFullString([In] [MarshalAs(UnmanagedType.Struct)] object vtColumn);
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetPreviewString([In] [MarshalAs(UnmanagedType.Struct)] object vtColumn);
        int GetLong([In] [MarshalAs(UnmanagedType.Struct)] object vtColumn);
        double GetDouble([In] [MarshalAs(UnmanagedType.Struct)] object vtColumn);
        [return: MarshalAs(UnmanagedType.Interface)]
        IFuzzyDate GetFuzzyDate([In] [MarshalAs(UnmanagedType.Struct)] object vtColumn);
        [return: MarshalAs(UnmanagedType.Interface)]
        IFuzzyTime GetFuzzyTime([In] [MarshalAs(UnmanagedType.Struct)] object vtColumn);
        /// <summary>
        /// DateTime is marshaled as an OLE Automation DATE, a double counting days from 30 Dec
        /// 1899. For example, 1.5 becomes 31 Dec 1899 at noon, and it carries no time zone.
        /// </summary>
        System.DateTime GetTimestamp([In] [MarshalAs(UnmanagedType.Struct)] object vtColumn);
        /// <summary>
        /// Currency marshaling maps decimal to a COM CY, a 64-bit integer scaled by 10,000. For
        /// example, 12.3456 crosses as 123456, and any digits past the fourth decimal place cannot
        /// be represented.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Currency)]
        decimal GetCurrency([In] [MarshalAs(UnmanagedType.Struct)] object vtColumn);
        [return: MarshalAs(UnmanagedType.Interface)]
        IComplexValue GetComplexValue([In] [MarshalAs(UnmanagedType.Struct)] object vtColumn);
        int ForceRecount();
        [DispId(1610678287)]
        string SourceTable {
            [DispId(1610678287)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [DispId(1610678288)]
        int CacheSize {
            [DispId(1610678288)]
            get;
            // The In-only setter passes the new size one way; nothing is copied back to the
            // caller.
            [DispId(1610678288)]
            [param: In]
            set;
        }
        [DispId(1610678290)]
        bool Eof {
            [DispId(1610678290)]
            get;
        }
        [DispId(1610678291)]
        bool Bof {
            [DispId(1610678291)]
            get;
        }
        [DispId(1610678292)]
        int AbsolutePosition {
            [DispId(1610678292)]
            get;
            [DispId(1610678292)]
            [param: In]
            set;
        }
        [DispId(1610678294)]
        int RecordCount {
            [DispId(1610678294)]
            get;
        }
        [DispId(1610678295)]
        bool IsCounted {
            [DispId(1610678295)]
            get;
        }
        [DispId(1610678296)]
        IRecordSetFieldCollection Fields {
            [DispId(1610678296)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// IndexerName emits this indexer as an IsFieldNull property. C# callers write
        /// recordSet[column], while other languages see IsFieldNull, and each call returns a bool
        /// for the given VARIANT column.
        /// </summary>
        [DispId(1610678297)]
        [IndexerName("IsFieldNull")]
        bool this[[In] [MarshalAs(UnmanagedType.Struct)] object vtColumn] {
            [DispId(1610678297)]
            get;
        }
        [DispId(1610678298)]
        bool IsCurrentRowDeleted {
            [DispId(1610678298)]
            get;
        }
        [DispId(1610678299)]
        IRecordSetField PrimaryKeyColumn {
            [DispId(1610678299)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(1610678300)]
        object PrimaryKeyValue {
            [DispId(1610678300)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }
        [DispId(1610678301)]
        IRecordSetField DBTimestampColumn {
            [DispId(1610678301)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(1610678302)]
        object DBTimestampValue {
            [DispId(1610678302)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }
        void Close();
        [return: MarshalAs(UnmanagedType.Interface)]
        IRecordSetField get_VirtualColumn([In] VirtualColumnEnum eCol);
        /// <summary>
        /// The availability enum comes back as the method result and the value through the out
        /// VARIANT, so both are read from the same call.
        /// </summary>
        VirtualColumnAvailableEnum get_VirtualColumnValue([In] VirtualColumnEnum eCol, [MarshalAs(UnmanagedType.Struct)] out object vtValue);
        void PutString([In] [MarshalAs(UnmanagedType.Struct)] object vtColumn, [In] [MarshalAs(UnmanagedType.BStr)] string bstrValue);
        void PutLong([In] [MarshalAs(UnmanagedType.Struct)] object vtColumn, [In] int lValue);
        void PutDouble([In] [MarshalAs(UnmanagedType.Struct)] object vtColumn, [In] double dblValue);
        void PutFuzzyDate([In] [MarshalAs(UnmanagedType.Struct)] object vtColumn, [In] [MarshalAs(UnmanagedType.Interface)] IFuzzyDate pdtValue);
        void PutFuzzyTime([In] [MarshalAs(UnmanagedType.Struct)] object vtColumn, [In] [MarshalAs(UnmanagedType.Interface)] IFuzzyTime ptmValue);
        void PutTimestamp([In] [MarshalAs(UnmanagedType.Struct)] object vtColumn, [In] System.DateTime dtValue);
        void PutCurrency([In] [MarshalAs(UnmanagedType.Struct)] object vtColumn, [In] [MarshalAs(UnmanagedType.Currency)] decimal cyValue);
        void PutComplexValue([In] [MarshalAs(UnmanagedType.Struct)] object vtColumn, [In] [MarshalAs(UnmanagedType.Interface)] IComplexValue pValue);
        void PutNull([In] [MarshalAs(UnmanagedType.Struct)] object vtColumn);
        [DispId(1610743817)]
        bool IsRowModified {
            [DispId(1610743817)]
            get;
        }
        /// <summary>
        /// This is the method form of a parameterized property, which C# cannot declare as a
        /// property. Like the Get and Put methods, it takes its column as a VARIANT.
        /// </summary>
        bool get_IsFieldChanged([In] [MarshalAs(UnmanagedType.Struct)] object vtColumnName);
        void AddNew();
        void CommitNewRow();
        void CancelNewRow();
        [DispId(1610809347)]
        bool IsNewRow {
            [DispId(1610809347)]
            get;
        }
    }
}
