/*
 * Declares COM interop interfaces for a native component: a read-only e-mail document, three
 * generations of family-record finder, factories that hand out finders and sorters by table name,
 * a sorter, and a validation result. Every interface is a ComImport IUnknown-based interface, so
 * calls are bound to vtable slots in declaration order rather than by name. Each newer generation
 * repeats all members of its base in the same order before adding its own. A caller gets a finder
 * or sorter from a factory by table name, may set the finder's two writable properties, and
 * receives record sets, mark sets or validation results through out parameters or return values.
 */
namespace VELRONOR
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// TypeLibType 256 is FOleAutomation and InterfaceType 1 is InterfaceIsIUnknown, so calls
    /// through this interface go to vtable slots in the order the members are declared, and the
    /// DispIds do not route them. Inserting, removing or reordering a member shifts every later
    /// slot, and later calls then land on the wrong native method.
    /// </summary>
    [TypeLibType(((short)(256)))]
    [Guid("29E0D10D-D2FE-418C-92CB-9BBBAEC45508")]
    [InterfaceType(((short)(1)))]
    [ComImport()]
    public interface IEMail : VELRONOR.IEDoc
    {
        /// <summary>
        /// IndexerName changes only the name written to metadata, so C# callers still write
        /// mail[value]. The argument is a plain int, not one of the enum types the getters below
        /// take, so the compiler does not limit which values can be passed.
        /// </summary>
        [IndexerName("HasProperty")]
        [DispId(1610678272)]
        bool this[[In()] int eValue]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The result is an untyped System.Array whose element type and rank are decided on the
        /// native side, so callers must cast its elements themselves.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        Array get_AvailableProperties([In()] VELRONOR.EDocPropertyTypeEnum eType);
        
        /// <summary>
        /// These SpecialName get_ methods are getters that take an argument; C# can only declare
        /// them as ordinary methods, each taking an enum that selects the field. The returned BSTR
        /// is copied into a .NET string, and the marshaler frees the native buffer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_StringProperty([In()] VELRONOR.EDocStringValueEnum eField);
        
        /// <summary>
        /// Interface results arrive wrapped in runtime callable wrappers, and a null native pointer
        /// comes back as null, so check the result before use.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        VELRONOR.IStringCollection get_StringCollection([In()] VELRONOR.EDocStringCollectionEnum eField);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        VELRONOR.IFuzzyDate get_DateProperty([In()] VELRONOR.EDocFuzzyDateValueEnum eField);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        VELRONOR.IFuzzyTime get_TimeProperty([In()] VELRONOR.EDocFuzzyTimeValueEnum eField);
        
        /// <summary>
        /// Unlike the fuzzy date and time getters, which return interface objects, this one returns
        /// a plain DateTime marshaled from an OLE Automation DATE.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        DateTime get_TimeStampProperty([In()] VELRONOR.EDocTimeStampValueEnum eField);
        
        /// <summary>
        /// The value is a 32-bit C# int, so nothing outside the Int32 range can come back through
        /// this getter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        int get_LongProperty([In()] VELRONOR.EDocLongValueEnum eField);
        
        /// <summary>
        /// Every member of IEMail is a getter, so nothing reachable through this interface changes
        /// the document.
        /// </summary>
        [DispId(1610678280)]
        bool IsModified
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1610678281)]
        VELRONOR.IChangeHistory History
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1610678282)]
        VELRONOR.EDocTypeEnum EDocType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1610678283)]
        string UniqueID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1610678284)]
        string DocumentID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// To, Cc and Bcc each come back as an IStringCollection, while From below is a single BStr
        /// string.
        /// </summary>
        [DispId(1610743808)]
        VELRONOR.IStringCollection To
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1610743809)]
        VELRONOR.IStringCollection Cc
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1610743810)]
        VELRONOR.IStringCollection Bcc
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1610743811)]
        string From
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1610743812)]
        string Subject
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1610743813)]
        string Body
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Sent and received moments are split into separate fuzzy date and fuzzy time objects, so
        /// a caller that needs both parts reads two properties and combines them.
        /// </summary>
        [DispId(1610743814)]
        VELRONOR.IFuzzyDate DateSent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1610743815)]
        VELRONOR.IFuzzyTime TimeSent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1610743816)]
        VELRONOR.IFuzzyDate DateReceived
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1610743817)]
        VELRONOR.IFuzzyTime TimeReceived
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Only the count is exposed here; this interface has no member that returns the
        /// attachments themselves.
        /// </summary>
        [DispId(1610743818)]
        int AttachmentCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
    
    /// <summary>
    /// Base finder generation, bound to one table. SourceTable has only a getter, so the table
    /// cannot be changed through this interface. Callers holding this type must cast to
    /// IFamilyRecordFinder0 or IFamilyRecordFinder1 to reach the newer methods, and that cast
    /// issues a QueryInterface that throws InvalidCastException if the object lacks that interface.
    /// </summary>
    [TypeLibType(((short)256))]
    [InterfaceType(((short)1))]
    [Guid("E1F5DB91-B674-4529-977D-0C2F32F67D3A")]
    [ComImport()]
    public interface IFamilyRecordFinder
    {
        [DispId(1610678272)]
        string SourceTable
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// AncestorBehavior and MaximumSearchDepth are the only writable members. Their getter and
        /// setter each take their own vtable slot, getter first, so the accessor order matters as
        /// much as the member order.
        /// </summary>
        [DispId(1610678273)]
        VELRONOR.AncestorBehaviorEnum AncestorBehavior
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// No range check exists on this side: any int, including zero or a negative value, is
        /// passed to the native setter unchanged.
        /// </summary>
        [DispId(1610678275)]
        int MaximumSearchDepth
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// No method here uses PreserveSig, so a failing HRESULT is thrown as a COMException and
        /// the out arguments are then left unassigned. On success, both the result record set and
        /// the mark set are returned through out parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void FindFamilyRecords([MarshalAs(UnmanagedType.Interface)] out VELRONOR.ITypedRecordSet ppResultRS, [MarshalAs(UnmanagedType.Interface)] out VELRONOR.IMarkSet ppMarkedRows);
        
        /// <summary>
        /// Unlike FindFamilyRecords, this method takes the starting record set as an argument; its
        /// two outputs come back in the same form.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void FindFamilyRecordsForRecordSet([In()] [MarshalAs(UnmanagedType.Interface)] VELRONOR.ITypedRecordSet pSourceRS, [MarshalAs(UnmanagedType.Interface)] out VELRONOR.ITypedRecordSet ppResultRS, [MarshalAs(UnmanagedType.Interface)] out VELRONOR.IMarkSet ppMarkedRows);
        
        /// <summary>
        /// The validation outcome comes back as an IFamilyRecordValidation, whose per-type counts,
        /// summary text and AnyErrors flag report what was found; pLog is passed in alongside.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ValidateRelationships([In()] [MarshalAs(UnmanagedType.Interface)] VELRONOR.ILog pLog, [MarshalAs(UnmanagedType.Interface)] out VELRONOR.IFamilyRecordValidation ppResults);
        
        /// <summary>
        /// AddCurrentRecord and AddAllRowsInRecordSet below both take a record set and return
        /// nothing, so a failure shows up only as a thrown exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddCurrentRecord([In()] [MarshalAs(UnmanagedType.Interface)] VELRONOR.ITypedRecordSet pRS);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddAllRowsInRecordSet([In()] [MarshalAs(UnmanagedType.Interface)] VELRONOR.ITypedRecordSet pRS);
    }
    
    /// <summary>
    /// .NET interop does not place inherited members in a derived COM interface's vtable, so every
    /// base member is declared again with new, in the same order and with the same DispIds, before
    /// the one added method. Removing these repeats would move FindFamilyRecordsForMarkedRS into
    /// the first slot after IUnknown and call the wrong native function.
    /// </summary>
    [TypeLibType(((short)256))]
    [InterfaceType(((short)1))]
    [Guid("4C81E248-82D3-4A96-A107-6DDBEAE44482")]
    [ComImport()]
    public interface IFamilyRecordFinder0 : VELRONOR.IFamilyRecordFinder
    {
        [DispId(1610678272)]
        new string SourceTable
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1610678273)]
        new VELRONOR.AncestorBehaviorEnum AncestorBehavior
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [DispId(1610678275)]
        new int MaximumSearchDepth
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void FindFamilyRecords([MarshalAs(UnmanagedType.Interface)] out VELRONOR.ITypedRecordSet ppResultRS, [MarshalAs(UnmanagedType.Interface)] out VELRONOR.IMarkSet ppMarkedRows);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void FindFamilyRecordsForRecordSet([In()] [MarshalAs(UnmanagedType.Interface)] VELRONOR.ITypedRecordSet pSourceRS, [MarshalAs(UnmanagedType.Interface)] out VELRONOR.ITypedRecordSet ppResultRS, [MarshalAs(UnmanagedType.Interface)] out VELRONOR.IMarkSet ppMarkedRows);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void ValidateRelationships([In()] [MarshalAs(UnmanagedType.Interface)] VELRONOR.ILog pLog, [MarshalAs(UnmanagedType.Interface)] out VELRONOR.IFamilyRecordValidation ppResults);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void AddCurrentRecord([In()] [MarshalAs(UnmanagedType.Interface)] VELRONOR.ITypedRecordSet pRS);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void AddAllRowsInRecordSet([In()] [MarshalAs(UnmanagedType.Interface)] VELRONOR.ITypedRecordSet pRS);
        
        /// <summary>
        /// The six inputs come first, in the order source record set, factory, table name, mark
        /// set, search type and sort string, followed by the two outputs. The BStr arguments are
        /// converted to native strings for the call, and a null string is passed as a null BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void FindFamilyRecordsForMarkedRS([In()] [MarshalAs(UnmanagedType.Interface)] VELRONOR.ITypedRecordSet pSourceRS, [In()] [MarshalAs(UnmanagedType.Interface)] VELRONOR.IDataObjectFactory pDataObjectFactory, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In()] [MarshalAs(UnmanagedType.Interface)] VELRONOR.IMarkSet pMarkSet, [In()] VELRONOR.MarksetSearchTypeEnum eSearchType, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrSortString, [MarshalAs(UnmanagedType.Interface)] out VELRONOR.ITypedRecordSet ppResultRS, [MarshalAs(UnmanagedType.Interface)] out VELRONOR.IMarkSet ppMarkedRows);
    }
    
    /// <summary>
    /// Repeats every member of IFamilyRecordFinder0, including FindFamilyRecordsForMarkedRS, in the
    /// same slot order, then adds two methods. Those two methods only work on objects that answer
    /// QueryInterface for this GUID.
    /// </summary>
    [InterfaceType(((short)1))]
    [TypeLibType(((short)256))]
    [Guid("90FF5C74-644A-4998-BE68-E608E8032C03")]
    [ComImport()]
    public interface IFamilyRecordFinder1 : VELRONOR.IFamilyRecordFinder0
    {
        [DispId(1610678272)]
        new string SourceTable
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1610678273)]
        new VELRONOR.AncestorBehaviorEnum AncestorBehavior
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [DispId(1610678275)]
        new int MaximumSearchDepth
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void FindFamilyRecords([MarshalAs(UnmanagedType.Interface)] out VELRONOR.ITypedRecordSet ppResultRS, [MarshalAs(UnmanagedType.Interface)] out VELRONOR.IMarkSet ppMarkedRows);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void FindFamilyRecordsForRecordSet([In()] [MarshalAs(UnmanagedType.Interface)] VELRONOR.ITypedRecordSet pSourceRS, [MarshalAs(UnmanagedType.Interface)] out VELRONOR.ITypedRecordSet ppResultRS, [MarshalAs(UnmanagedType.Interface)] out VELRONOR.IMarkSet ppMarkedRows);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void ValidateRelationships([In()] [MarshalAs(UnmanagedType.Interface)] VELRONOR.ILog pLog, [MarshalAs(UnmanagedType.Interface)] out VELRONOR.IFamilyRecordValidation ppResults);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void AddCurrentRecord([In()] [MarshalAs(UnmanagedType.Interface)] VELRONOR.ITypedRecordSet pRS);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void AddAllRowsInRecordSet([In()] [MarshalAs(UnmanagedType.Interface)] VELRONOR.ITypedRecordSet pRS);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void FindFamilyRecordsForMarkedRS([In()] [MarshalAs(UnmanagedType.Interface)] VELRONOR.ITypedRecordSet pSourceRS, [In()] [MarshalAs(UnmanagedType.Interface)] VELRONOR.IDataObjectFactory pDataObjectFactory, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In()] [MarshalAs(UnmanagedType.Interface)] VELRONOR.IMarkSet pMarkSet, [In()] VELRONOR.MarksetSearchTypeEnum eSearchType, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrSortString, [MarshalAs(UnmanagedType.Interface)] out VELRONOR.ITypedRecordSet ppResultRS, [MarshalAs(UnmanagedType.Interface)] out VELRONOR.IMarkSet ppMarkedRows);
        
        /// <summary>
        /// This method returns only a result record set, with no mark set, unlike
        /// FindDescendantRecordsForCurrentInput and the other find methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void FindParentRecordsForCurrentInput([In()] [MarshalAs(UnmanagedType.Interface)] VELRONOR.ITypedRecordSet pSourceRS, [MarshalAs(UnmanagedType.Interface)] out VELRONOR.ITypedRecordSet ppResultRS);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void FindDescendantRecordsForCurrentInput([In()] [MarshalAs(UnmanagedType.Interface)] VELRONOR.ITypedRecordSet pSourceRS, [MarshalAs(UnmanagedType.Interface)] out VELRONOR.ITypedRecordSet ppResultRS, [MarshalAs(UnmanagedType.Interface)] out VELRONOR.IMarkSet ppMarkedRows);
    }
    
    /// <summary>
    /// Finders and support checks are keyed by table name. GetFamilyRecordFinder returns the base
    /// finder generation, so the newer finder methods need a cast.
    /// </summary>
    [InterfaceType(((short)1))]
    [TypeLibType(((short)256))]
    [Guid("93BCE446-48D1-454F-8A24-97BECFB88485")]
    [ComImport()]
    public interface IFamilyRecordFinderFactory
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        VELRONOR.IFamilyRecordFinder GetFamilyRecordFinder([In()] [MarshalAs(UnmanagedType.BStr)] string strTable);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool TableSupportsFamilyRecords([In()] [MarshalAs(UnmanagedType.BStr)] string strTable);
    }
    
    /// <summary>
    /// The two base methods are repeated in their original order to keep the slot layout, and
    /// GetFamilyRecordFinder_2 is added after them. It returns an IFamilyRecordFinder1 directly, so
    /// the caller needs no cast.
    /// </summary>
    [TypeLibType(((short)256))]
    [InterfaceType(((short)1))]
    [Guid("93BCE442-48D1-454F-8A24-97BECFB88485")]
    [ComImport()]
    public interface IFamilyRecordFinderFactory1 : VELRONOR.IFamilyRecordFinderFactory
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        VELRONOR.IFamilyRecordFinder GetFamilyRecordFinder([In()] [MarshalAs(UnmanagedType.BStr)] string strTable);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool TableSupportsFamilyRecords([In()] [MarshalAs(UnmanagedType.BStr)] string strTable);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        VELRONOR.IFamilyRecordFinder1 GetFamilyRecordFinder_2([In()] [MarshalAs(UnmanagedType.BStr)] string strTable);
    }
    
    /// <summary>
    /// Sorter bound to one read-only table. SortFamilyRecords takes a source record set and returns
    /// the result through an out parameter; a failing HRESULT throws instead of assigning it.
    /// </summary>
    [Guid("33C2F0AE-7F24-4A79-8231-8A6B4A76F3A5")]
    [InterfaceType(((short)1))]
    [TypeLibType(((short)256))]
    [ComImport()]
    public interface IFamilyRecordSorter
    {
        [DispId(1610678272)]
        string SourceTable
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SortFamilyRecords([In()] [MarshalAs(UnmanagedType.Interface)] VELRONOR.ITypedRecordSet pSourceRS, [MarshalAs(UnmanagedType.Interface)] out VELRONOR.ITypedRecordSet ppResultRS);
    }
    
    /// <summary>
    /// Mirrors the finder factory: callers can check a table with TableSupportsFamilyRecordSorting
    /// and obtain its sorter with GetFamilyRecordSorter, both by table name.
    /// </summary>
    [TypeLibType(((short)256))]
    [InterfaceType(((short)1))]
    [Guid("E9B25C62-3031-4613-9803-278DFE803441")]
    [ComImport()]
    public interface IFamilyRecordSorterFactory
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        VELRONOR.IFamilyRecordSorter GetFamilyRecordSorter([In()] [MarshalAs(UnmanagedType.BStr)] string strTable);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool TableSupportsFamilyRecordSorting([In()] [MarshalAs(UnmanagedType.BStr)] string strTable);
    }
    
    /// <summary>
    /// TypeLibType 384 is FOleAutomation combined with FNonExtensible, unlike the 256 used by the
    /// other interfaces. Every member is read-only, so a result object obtained from
    /// ValidateRelationships cannot be altered through this interface.
    /// </summary>
    [Guid("A3CB15C9-B651-40C9-A9F4-3E0DDEA0996B")]
    [InterfaceType(((short)1))]
    [TypeLibType(((short)384))]
    [ComImport()]
    public interface IFamilyRecordValidation
    {
        /// <summary>
        /// IndexerName emits the name Count in metadata, but C# callers write
        /// validation[errorType]; the indexer returns one count for each FamilyRecordErrorType
        /// value passed in.
        /// </summary>
        [IndexerName("Count")]
        [DispId(1610678272)]
        int this[[In()] VELRONOR.FamilyRecordErrorType eType]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The summary arrives as a BSTR that is converted to a .NET string.
        /// </summary>
        [DispId(1610678273)]
        string ErrorSummary
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// AnyErrors is a single flag read from the native object, so checking it needs no loop
        /// over error types through the Count indexer.
        /// </summary>
        [DispId(1610678274)]
        bool AnyErrors
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
}
