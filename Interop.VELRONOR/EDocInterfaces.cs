/*
 * Declares managed views of native COM interfaces so that .NET code can call them through vtables.
 * Each interface is ComImport with an IUnknown-based layout, so the runtime wraps the native
 * object and calls each member through the slot given by its position in the declaration. Strings
 * cross as BSTRs, Array as a SAFEARRAY, enums as their integer values, and interface types as raw
 * COM pointers. Methods are not PreserveSig, so a managed return value is read from the native
 * retval argument, and a failing HRESULT is raised as a .NET exception.
 */
namespace VELRONOR
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// With an IUnknown layout the slot order is fixed by member order: Reset, MoveNext, then the
    /// getters of Count, Eof and Type, then the AbsolutePosition getter followed by its setter.
    /// Moving any member shifts every later call onto the wrong native function.
    /// </summary>
    [ComImport, Guid("333DB276-BE81-41CD-B4A8-1FAFA95DBD6C"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDocVerifyRecordSet
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MoveNext();

        /// <summary>
        /// DispId values are kept only as metadata here, because calls go through vtable slots and
        /// not through IDispatch.
        /// </summary>
        [DispId(0x60020002)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// By default a COM bool result is a VARIANT_BOOL, a 16-bit value in which any nonzero
        /// reads as true.
        /// </summary>
        [DispId(0x60020003)]
        bool Eof
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(0x60020004)]
        DocVerifyTypeEnum Type
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(0x60020005)]
        int AbsolutePosition
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // [param: In] marks the new position as passed into native code only, with nothing
            // copied back.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
    }

    /// <summary>
    /// Each of the three paths is passed as a BSTR that the marshaler allocates for the call and
    /// frees afterwards. A null string arrives as a null BSTR.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation), Guid("15FCC7DE-8ABC-48F2-B655-A7F9A8D69C6B"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDtsIndexer
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Initialize([In, MarshalAs(UnmanagedType.BStr)] string strAppRoot, [In, MarshalAs(UnmanagedType.BStr)] string strCaseRoot, [In, MarshalAs(UnmanagedType.BStr)] string strIndexRoot);
    }

    [ComImport, Guid("AAAC3DEC-154D-486B-BB4A-4BC5FDA226FC"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEDoc
    {
        /// <summary>
        /// C# allows one indexer per interface, and IndexerName publishes it as HasProperty. Its
        /// key is a plain int, so callers pass an integer, casting an enum where needed.
        /// </summary>
        [IndexerName("HasProperty")]
        [DispId(0x60020000)]
        bool this[[In] int eValue]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The SpecialName get_ methods stand for COM properties that take an argument, which C#
        /// cannot declare by name, so callers invoke them as ordinary methods keyed by a field
        /// enum. The SAFEARRAY behind the returned Array decides its element type and rank.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        Array get_AvailableProperties([In] EDocPropertyTypeEnum eType);
        /// <summary>
        /// The returned BSTR is copied into a managed string, and the marshaler then frees the
        /// native copy.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        string get_StringProperty([In] EDocStringValueEnum eField);
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        IStringCollection get_StringCollection([In] EDocStringCollectionEnum eField);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        IFuzzyDate get_DateProperty([In] EDocFuzzyDateValueEnum eField);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        IFuzzyTime get_TimeProperty([In] EDocFuzzyTimeValueEnum eField);
        /// <summary>
        /// By default a DateTime result is converted from an OLE DATE value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        DateTime get_TimeStampProperty([In] EDocTimeStampValueEnum eField);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        int get_LongProperty([In] EDocLongValueEnum eField);

        [DispId(0x60020008)]
        bool IsModified
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// An interface-typed result is wrapped in a runtime callable wrapper, which holds the COM
        /// reference until it is released or collected.
        /// </summary>
        [DispId(0x60020009)]
        IChangeHistory History
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(0x6002000A)]
        EDocTypeEnum EDocType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(0x6002000B)]
        string UniqueID
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(0x6002000C)]
        string DocumentID
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }

    /// <summary>
    /// FNonExtensible records in the type library that the interface adds no members at run time.
    /// This interface and its sibling with the 0 suffix have different GUIDs, so a cast to either
    /// succeeds only if the native object answers QueryInterface for that GUID.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation), Guid("AEC42326-85D3-4C56-A356-4B7FE777295B"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEDocIndexer : IFullTextIndexer
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsIndexed();
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool NeedsIndexing();
        /// <summary>
        /// ILog travels as an interface pointer, and a null reference becomes a null pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void IndexIncrementally([In, MarshalAs(UnmanagedType.Interface)] ILog pLog);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void IndexAll([In, MarshalAs(UnmanagedType.Interface)] ILog pLog);
        /// <summary>
        /// The files to remove come as an IStringCollection COM object, not as a managed array or
        /// list.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveFilesFromIndex([In, MarshalAs(UnmanagedType.Interface)] IStringCollection pFilesToRemove, [In, MarshalAs(UnmanagedType.Interface)] ILog pLog);
    }

    /// <summary>
    /// Offers the same indexing calls as the ILog-taking interface but without the log arguments,
    /// so the two are not interchangeable at the vtable level.
    /// </summary>
    [ComImport, Guid("30613197-CCB4-4B2F-AB84-157B2119EA48"), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEDocIndexer0 : IFullTextIndexer0
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsIndexed();
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool NeedsIndexing();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void IndexIncrementally();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void IndexAll();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveFilesFromIndex([In, MarshalAs(UnmanagedType.Interface)] IStringCollection pFilesToRemove);
    }

    /// <summary>
    /// Each row-based member takes an ITypedRecordSet passed as a raw interface pointer.
    /// SetEDocForRow also takes the document to store and an enum that chooses the stale-overwrite
    /// behaviour.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("6AD02F9F-9318-409C-BEF9-31A455F0EBF1")]
    public interface IEDocManager
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool TableSupportsEDocs([In, MarshalAs(UnmanagedType.BStr)] string strTableName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool RowHasEDoc([In, MarshalAs(UnmanagedType.Interface)] ITypedRecordSet pRS);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IEDoc GetEDocForRow([In, MarshalAs(UnmanagedType.Interface)] ITypedRecordSet pRS);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetEDocForRow([In, MarshalAs(UnmanagedType.Interface)] ITypedRecordSet pRS, [In, MarshalAs(UnmanagedType.Interface)] IEDoc pDoc, [In] StaleOverwriteBehaviorEnum eOverwriteBehavior);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteEDocForRow([In, MarshalAs(UnmanagedType.Interface)] ITypedRecordSet pRS);
        /// <summary>
        /// The extract arrives as a BSTR, and the enum argument selects which kind of extract is
        /// returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetEDocTextExtractForRow([In, MarshalAs(UnmanagedType.Interface)] ITypedRecordSet pRS, [In] TextExtractTypeEnum eExtractType);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IWritableEDoc GetNewEDoc([In] EDocTypeEnum eEDocType);
    }

    /// <summary>
    /// The DispIds above 0x60040000 lie above those of the interface's own first member. Each
    /// property's getter and setter take consecutive slots, with the getter first.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("313BEE1F-586E-4CDD-945B-2A51B4DC44D6"), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IEDocSearchField : ISearchField
    {
        [DispId(0x60020000)]
        FilterTypeEnum FilterType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(0x60040000)]
        EDocTypeEnum EDocTypeBitmask
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(0x60040002)]
        EDocSearchTypeEnum EDocSearchType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// The BSTR passed to the setter is freed once the call returns, so native code has to copy
        /// it in order to keep the value.
        /// </summary>
        [DispId(0x60040004)]
        string SearchString
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
    }

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation), Guid("94A010F9-4A2F-4601-A6D1-494842F2B00F")]
    public interface IEDocToDocProdTypeMap
    {
        /// <summary>
        /// The indexer is keyed by both enums at once, so every read or assignment names a pair.
        /// RemoveItem takes the same pair.
        /// </summary>
        [DispId(0x60020000)]
        DocumentProductionTypeEnum this[[In] EDocTypeEnum eEDocType, [In] DocumentProductionTypeEnum eDocProdType]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(0x60020002)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveItem([In] EDocTypeEnum eEDocType, [In] DocumentProductionTypeEnum eDocProdType);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveAllItems();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
        /// <summary>
        /// GetNext has no return value and gives back three values through out parameters, which
        /// the native side fills and the marshaler copies back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetNext(out EDocTypeEnum eEDocType, out DocumentProductionTypeEnum eDocProdType, out DocumentProductionTypeEnum eResultDocProdType);
        /// <summary>
        /// Eof is a method here, not a property as on the record set, so callers write Eof().
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Eof();
    }

    /// <summary>
    /// Repeats every IEDoc member in the same order before adding FilePath, because COM interop
    /// does not lay out inherited interface members in the derived vtable. The copies fill the base
    /// slots, so removing or reordering them moves FilePath onto the wrong native function.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("A9EF0985-8DAE-4F48-B879-C72FA0926BCB"), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IEFile : IEDoc
    {
        [IndexerName("HasProperty")]
        [DispId(0x60020000)]
        bool this[[In] int eValue]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        Array get_AvailableProperties([In] EDocPropertyTypeEnum eType);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        string get_StringProperty([In] EDocStringValueEnum eField);
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        IStringCollection get_StringCollection([In] EDocStringCollectionEnum eField);
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        IFuzzyDate get_DateProperty([In] EDocFuzzyDateValueEnum eField);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFuzzyTime get_TimeProperty([In] EDocFuzzyTimeValueEnum eField);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        DateTime get_TimeStampProperty([In] EDocTimeStampValueEnum eField);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        int get_LongProperty([In] EDocLongValueEnum eField);
        [DispId(0x60020008)]
        bool IsModified
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(0x60020009)]
        IChangeHistory History
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(0x6002000A)]
        EDocTypeEnum EDocType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(0x6002000B)]
        string UniqueID
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(0x6002000C)]
        string DocumentID
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// FilePath is the only member IEFile adds, and it sits after the thirteen repeated IEDoc
        /// slots: the indexer getter, seven get_ methods and five property getters.
        /// </summary>
        [DispId(0x60040000)]
        string FilePath
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
}
