/*
 * Declares .NET views of native COM interfaces for OCR text documents and their import, indexing
 * and per-row storage, plus small collection, parameter, property-bag and permission interfaces.
 * Each interface is marked ComImport, so managed code gets objects from native code and calls them
 * through a runtime callable wrapper. Calls bind to vtable slots in the declared member order. A
 * failing HRESULT turns into an exception because no member uses PreserveSig. The signatures link
 * the types: IOCRManager hands out IOCRDocument objects for ITypedRecordSet rows,
 * IOCRImporterFactory yields an IOCRImporter that takes documents, and IOCRIndexer maintains the
 * full-text index.
 */
namespace VELRONOR
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// <para>The <c>IMobileUserInfoCollection</c> interface.</para>
    /// </summary>
    /// <remarks>
    /// <para><c>Namespace: SLTDATA</c></para>
    /// </remarks>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("F243043A-12C6-4BA6-A7B0-C341017C8B1B")]
    public interface IMobileUserInfoCollection
    {
        /// <summary>
        /// This interface derives only from IUnknown, so NumberOfItems takes vtable slot 3, after
        /// QueryInterface, AddRef and Release, and the indexer getter takes slot 4. Reordering
        /// these members would make each call land on the wrong native function. The declaration
        /// does not fix whether valid indexes start at zero or one.
        /// </summary>
        int NumberOfItems();
        
        /// <summary>
        /// The C# indexer compiles to get_Item. For an IUnknown-only interface, DispId(4) plays no
        /// part in these vtable calls and only describes the member in metadata. The returned
        /// pointer is wrapped as IMobileUserInfo, and a null native pointer comes back as null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        VELRONOR.IMobileUserInfo this[[System.Runtime.InteropServices.In()] int inIndex]
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }
    
    
    /// <summary>
    /// <para>The <c>IModuleInfo</c> interface.</para>
    /// </summary>
    /// <remarks>
    /// <para><c>Namespace: SLTDATA</c></para>
    /// </remarks>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("40965DFD-BC4E-4A21-A989-34258310D9AA")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible)]
    public interface IModuleInfo
    {
        /// <summary>
        /// SpecialName marks get_ProductVersion as the accessor of a property that takes an
        /// argument, which C# cannot express, so callers invoke it as a method. The VERSION_CONST
        /// argument crosses as the enum's underlying integer, and the int result is the method's
        /// out-retval value.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        int get_ProductVersion([System.Runtime.InteropServices.In()] VELRONOR.VERSION_CONST eValue);
    }
    
    /// <summary>
    /// <para>The <c>IMultiEntry</c> interface.</para>
    /// </summary>
    /// <remarks>
    /// <para><c>Namespace: SLTDATA</c></para>
    /// </remarks>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.GuidAttribute("A1B1736B-AE71-4B84-968C-685FCB8968B7")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMultiEntry : VELRONOR.IComplexValue
    {
        /// <summary>
        /// Type is this interface's first own slot. Members inherited from IComplexValue are not
        /// laid out in this vtable; the wrapper reaches them through a separate QueryInterface for
        /// that interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60010000)]
        VELRONOR.FieldTypeEnum Type
        {
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60020000)]
        int Count
        {
            get;
        }
        
        /// <summary>
        /// The managed string is copied into a BSTR for the duration of the call and freed
        /// afterwards. A null string passes as a null BSTR, and how that is treated is up to the
        /// native side.
        /// </summary>
        void Add([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrItem);
        
        /// <summary>
        /// The position is given as a MultiLookupLocationEnum rather than an int and crosses as
        /// that enum's underlying integer value.
        /// </summary>
        void Insert([System.Runtime.InteropServices.In()] VELRONOR.MultiLookupLocationEnum eIndex, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrItem);
        
        /// <summary>
        /// Removes by int index. Range checks happen only in native code, and an out-of-range index
        /// shows up only as an exception raised from the failure HRESULT.
        /// </summary>
        void Remove([System.Runtime.InteropServices.In()] int inIndex);
        
        void RemoveAll();
        
        /// <summary>
        /// This read-write indexer produces two slots, get_Item followed by set_Item, in that
        /// order. The getter's returned BSTR is copied into a managed string and freed by the
        /// marshaler, and the setter passes its value as an input BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020005)]
        string this[[System.Runtime.InteropServices.In()] int lIndex]
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
    }
    
    /// <summary>
    /// <para>The <c>IMultiEntrySearchField</c> interface.</para>
    /// </summary>
    /// <remarks>
    /// <para><c>Namespace: SLTDATA</c></para>
    /// </remarks>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("974A313B-578E-4B77-81CE-7E8DA34E015E")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    public interface IMultiEntrySearchField : VELRONOR.ISearchField
    {
        /// <summary>
        /// FilterType is read-only, while FieldName and SearchString each take a getter slot and
        /// then a setter slot. IOCRSearchField declares the same names with a different slot
        /// layout, so code written against one interface cannot use the other's slots.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60010000)]
        VELRONOR.FilterTypeEnum FilterType
        {
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60020000)]
        string FieldName
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60020002)]
        string SearchString
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// The enum value crosses as its underlying integer in both directions, and the setter
        /// comes after the getter in the vtable.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020004)]
        VELRONOR.MultiEntrySearchTypeEnum SearchType
        {
            get;
            [param: System.Runtime.InteropServices.In()]
            set;
        }
    }
    
    /// <summary>
    /// <para>The <c>INamedObject</c> interface.</para>
    /// </summary>
    /// <remarks>
    /// <para><c>Namespace: SLTDATA</c></para>
    /// </remarks>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("B40F7E43-DA63-4DFE-9B60-F57692B38CF0")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface INamedObject
    {
        /// <summary>
        /// This is the only member, at slot 3. The name returns as a BSTR that the marshaler turns
        /// into a managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60010000)]
        string ObjectName
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
    }
    
    /// <summary>
    /// <para>The <c>IOCRDocument</c> interface.</para>
    /// </summary>
    /// <remarks>
    /// <para><c>Namespace: SLTDATA</c></para>
    /// </remarks>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.GuidAttribute("7A4CEB7C-5DA9-40A3-9558-423C7BBCB506")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOCRDocument : VELRONOR.ITextDocument
    {
        /// <summary>
        /// The new keyword hides ITextDocument.Text, so IOCRDocument has its own get and set slots
        /// at 3 and 4. A call through an IOCRDocument reference uses these slots, while a call
        /// through an ITextDocument reference uses that interface's slots.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60010000)]
        new string Text
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// NumPages pairs with the Page indexer below, but the declaration does not fix whether
        /// page numbers start at zero or one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60010002)]
        int NumPages
        {
            get;
        }
        
        /// <summary>
        /// IndexerName("Page") renames the accessor to get_Page, so C# still writes doc[n] while
        /// other .NET languages see a Page property. It is the sixth own member, at slot 6.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60010003)]
        [System.Runtime.CompilerServices.IndexerNameAttribute("Page")]
        string this[[System.Runtime.InteropServices.In()] int lPage]
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// TextLength and get_Chunk take slots 7 and 8. get_Chunk's start and count are plain
        /// 32-bit ints, so any limit tied to TextLength is enforced only natively.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60010004)]
        int TextLength
        {
            get;
        }
        
        /// <summary>
        /// This is a parameterized property getter exposed as a method through SpecialName. Both
        /// arguments cross unchanged, and the chunk comes back as a BSTR that is converted to a
        /// managed string.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_Chunk([System.Runtime.InteropServices.In()] int lStartChar, [System.Runtime.InteropServices.In()] int lNumChars);
        
        /// <summary>
        /// The getter and setter pass an interface pointer. If a managed object is assigned instead
        /// of a native wrapper, the runtime exposes it to native code through a COM callable
        /// wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60010006)]
        VELRONOR.ITextFormatSpec TextFormat
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// By default, bool on a COM interface method is marshaled as a 2-byte VARIANT_BOOL, where
        /// true is -1, not as a 4-byte Win32 BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60010008)]
        bool HasText
        {
            get;
        }
        
        /// <summary>
        /// IsModified and History are both read-only. History returns an IChangeHistory wrapper, or
        /// null if the native pointer is null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020000)]
        bool IsModified
        {
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60020001)]
        VELRONOR.IChangeHistory History
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Description can be read and written, and takes slots 14 and 15. UniqueID and DocumentID
        /// after it are read-only, at slots 16 and 17.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020002)]
        string Description
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60020004)]
        string UniqueID
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60020005)]
        string DocumentID
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
    }
    
    /// <summary>
    /// <para>The <c>IOCRImporter</c> interface.</para>
    /// </summary>
    /// <remarks>
    /// <para><c>Namespace: SLTDATA</c></para>
    /// </remarks>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("46364DAA-D286-47AC-AF4C-09527DDBDAB1")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOCRImporter
    {
        /// <summary>
        /// TableName is read-only here. The table is chosen when the factory creates the importer
        /// through GetNewOCRImporter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60010000)]
        string TableName
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// The ID string and the document are passed separately, and nothing in this declaration
        /// ties bstrDocID to the document's own DocumentID or UniqueID.
        /// </summary>
        void AddDocument([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrDocID, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] VELRONOR.IOCRDocument pOCRDocument);
        
        /// <summary>
        /// CommitBatch and AbortBatch take no arguments and return nothing but an HRESULT, so the
        /// only way they can report a failure is as an exception.
        /// </summary>
        void CommitBatch();
        
        void AbortBatch();
    }
    
    /// <summary>
    /// <para>The <c>IOCRImporterFactory</c> interface.</para>
    /// </summary>
    /// <remarks>
    /// <para><c>Namespace: SLTDATA</c></para>
    /// </remarks>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("BDA036AF-D17C-4F21-AA7C-567E0526250C")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    public interface IOCRImporterFactory
    {
        /// <summary>
        /// The option argument crosses as the enum's underlying integer, so a combined value built
        /// with bitwise OR reaches native code unchanged. The returned pointer is wrapped as
        /// IOCRImporter.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        VELRONOR.IOCRImporter GetNewOCRImporter([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strTableName, [System.Runtime.InteropServices.In()] VELRONOR.OCRImportOptionEnum eOptionBitmask);
    }
    
    /// <summary>
    /// <para>The <c>IOCRIndexer</c> interface.</para>
    /// </summary>
    /// <remarks>
    /// <para><c>Namespace: SLTDATA</c></para>
    /// </remarks>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.GuidAttribute("BBE24911-0279-4AF8-A995-11FA506D0540")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOCRIndexer : VELRONOR.IFullTextIndexer
    {
        /// <summary>
        /// IsIndexed and NeedsIndexing return VARIANT_BOOL values converted to bool. They take
        /// slots 3 and 4 of this interface's own layout.
        /// </summary>
        bool IsIndexed();
        
        bool NeedsIndexing();
        
        /// <summary>
        /// Both indexing calls take an ILog pointer that native code can call back into, and a
        /// managed ILog implementation is exposed through a COM callable wrapper. IOCRIndexer0 has
        /// the same operations without the log but a different GUID. Casting an object to an
        /// interface it does not expose throws InvalidCastException.
        /// </summary>
        void IndexIncrementally([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] VELRONOR.ILog pLog);
        
        void IndexAll([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] VELRONOR.ILog pLog);
        
        /// <summary>
        /// The documents to remove are passed as one IStringCollection interface pointer, not as a
        /// managed array.
        /// </summary>
        void RemoveDocsFromIndex([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] VELRONOR.IStringCollection pDocsToRemove, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] VELRONOR.ILog pLog);
    }
    
    /// <summary>
    /// <para>The <c>IOCRIndexer0</c> interface.</para>
    /// </summary>
    /// <remarks>
    /// <para><c>Namespace: SLTDATA</c></para>
    /// </remarks>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("8F3F12BD-997F-4230-8B56-5A55C1E30241")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOCRIndexer0 : IFullTextIndexer0
    {
        /// <summary>
        /// The unqualified base IFullTextIndexer0 resolves within this namespace. These slots
        /// mirror IOCRIndexer's but with no ILog parameter.
        /// </summary>
        bool IsIndexed();
        
        bool NeedsIndexing();
        
        void IndexIncrementally();
        
        void IndexAll();
        
        void RemoveDocsFromIndex([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] VELRONOR.IStringCollection pDocsToRemove);
    }
    
    /// <summary>
    /// <para>The <c>IOCRManager</c> interface.</para>
    /// </summary>
    /// <remarks>
    /// <para><c>Namespace: SLTDATA</c></para>
    /// </remarks>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("8DB00B80-C69B-4632-9A81-65CAEF86DA60")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOCRManager
    {
        /// <summary>
        /// Tables are identified by name, while each row method takes a whole ITypedRecordSet
        /// instead of a key, so native code decides from that record set which row is meant.
        /// </summary>
        bool TableSupportsOCR([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strTableName);
        
        bool RowHasOCR([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] VELRONOR.ITypedRecordSet pRS);
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        VELRONOR.IOCRDocument GetOCRDocumentForRow([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] VELRONOR.ITypedRecordSet pRS);
        
        /// <summary>
        /// The default OW_Error is a C# optional argument that the compiler copies into each
        /// caller. Changing it affects only callers that are recompiled, and native code always
        /// receives an explicit value.
        /// </summary>
        void SetOCRDocumentForRow([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] VELRONOR.ITypedRecordSet pRS, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] VELRONOR.IOCRDocument pDoc, [System.Runtime.InteropServices.In()] VELRONOR.StaleOverwriteBehaviorEnum eOverwriteBehavior = VELRONOR.StaleOverwriteBehaviorEnum.OW_Error);
        
        void DeleteOCRDocumentForRow([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] VELRONOR.ITypedRecordSet pRS);
        
        /// <summary>
        /// GetNewOCRDocument takes no row. The signatures let the caller fill the document and then
        /// pass it to SetOCRDocumentForRow or IOCRImporter.AddDocument.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        VELRONOR.IOCRDocument GetNewOCRDocument();
    }
    
    /// <summary>
    /// <para>The <c>IOCRManager0</c> interface.</para>
    /// </summary>
    /// <remarks>
    /// <para><c>Namespace: SLTDATA</c></para>
    /// </remarks>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("722C3E7D-1CFE-4EA8-96AC-875EB87B6394")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOCRManager0 : VELRONOR.IOCRManager
    {
        /// <summary>
        /// These members restate IOCRManager's members because a ComImport interface's vtable holds
        /// only its own declarations. They occupy slots 3 to 8, which puts InitializeInput at slot
        /// 9. Removing or reordering them would shift InitializeInput onto another native function.
        /// Because they are declared without new, the compiler warns that they hide the base
        /// members.
        /// </summary>
        bool TableSupportsOCR([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strTableName);
        
        bool RowHasOCR([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] VELRONOR.ITypedRecordSet pRS);
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        VELRONOR.IOCRDocument GetOCRDocumentForRow([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] VELRONOR.ITypedRecordSet pRS);
        
        /// <summary>
        /// This has the same optional OW_Error default as the base declaration, again baked in at
        /// each call site.
        /// </summary>
        void SetOCRDocumentForRow([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] VELRONOR.ITypedRecordSet pRS, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] VELRONOR.IOCRDocument pDoc, [System.Runtime.InteropServices.In()] VELRONOR.StaleOverwriteBehaviorEnum eOverwriteBehavior = VELRONOR.StaleOverwriteBehaviorEnum.OW_Error);
        
        void DeleteOCRDocumentForRow([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] VELRONOR.ITypedRecordSet pRS);
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        VELRONOR.IOCRDocument GetNewOCRDocument();
        
        /// <summary>
        /// Two BSTR paths are passed in one call, a file name and a tables XML path, with null
        /// passing as a null BSTR.
        /// </summary>
        void InitializeInput([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strFileName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strTablesXmlPath);
    }
    
    /// <summary>
    /// <para>The <c>IOCRSearchField</c> interface.</para>
    /// </summary>
    /// <remarks>
    /// <para><c>Namespace: SLTDATA</c></para>
    /// </remarks>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("E9701046-5C70-43B0-8B90-376E260B318F")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOCRSearchField : VELRONOR.ISearchField
    {
        /// <summary>
        /// FilterType and SearchString match IMultiEntrySearchField by name, but OCRSearchType
        /// takes the middle slots here. Because binding is by position, the two interfaces are not
        /// interchangeable.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60010000)]
        VELRONOR.FilterTypeEnum FilterType
        {
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60020000)]
        VELRONOR.OCRSearchTypeEnum OCRSearchType
        {
            get;
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60020002)]
        string SearchString
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
    }
    
    /// <summary>
    /// <para>The <c>IObjectBag</c> interface.</para>
    /// </summary>
    /// <remarks>
    /// <para><c>Namespace: SLTDATA</c></para>
    /// </remarks>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("F82E3645-1318-451A-8C70-2A42A1C64720")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IObjectBag
    {
        /// <summary>
        /// Read returns a raw IUnknown as object. Casting the result to a specific interface makes
        /// the wrapper call QueryInterface, and that cast throws if the object does not support the
        /// interface.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        object Read([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName);
        
        /// <summary>
        /// Write takes any object as IUnknown, and a managed object is exposed through a COM
        /// callable wrapper.
        /// </summary>
        void Write([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pValue);
        
        void Delete([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName);
        
        /// <summary>
        /// Count gives the bound for enumerating entries with GetItem. The declaration does not fix
        /// whether indexes start at zero or one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60010003)]
        int Count
        {
            get;
        }
        
        /// <summary>
        /// GetItem returns the name and the value through out parameters. The marshaler frees the
        /// returned BSTR after copying it and wraps the returned pointer.
        /// </summary>
        void GetItem([System.Runtime.InteropServices.In()] int lIndex, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string strName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] out object ppValue);
        
        /// <summary>
        /// RemoveAll takes no arguments, and its only result is the HRESULT, which becomes an
        /// exception on failure.
        /// </summary>
        void RemoveAll();
    }
    
    /// <summary>
    /// <para>The <c>IParameterCollection</c> interface.</para>
    /// </summary>
    /// <remarks>
    /// <para><c>Namespace: SLTDATA</c></para>
    /// </remarks>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("E054AC3C-709E-41B4-8EC2-7DF95EB0E41A")]
    public interface IParameterCollection
    {
        /// <summary>
        /// With no InterfaceTypeAttribute, this interface uses the default dual layout. IUnknown's
        /// three slots and IDispatch's four come first, so NumberOfParameters is at slot 7 (3 + 4).
        /// </summary>
        int NumberOfParameters();
        
        /// <summary>
        /// Because the interface is dual, DispId(4) applies to late-bound IDispatch callers as
        /// well. Early-bound C# calls still use get_Item's vtable slot, slot 8.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        VELRONOR.IParameterItem this[[System.Runtime.InteropServices.In()] int inIndex]
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// This method looks up a parameter by name instead of by position. The name crosses as an
        /// input BSTR, and the result is wrapped as IParameterItem.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        VELRONOR.IParameterItem get_NamedItem([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName);
    }
    
    /// <summary>
    /// <para>The <c>IParameterItem</c> interface.</para>
    /// </summary>
    /// <remarks>
    /// <para><c>Namespace: SLTDATA</c></para>
    /// </remarks>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("ED6F658D-ACC3-40E7-AC9F-CF218C53DD08")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IParameterItem
    {
        /// <summary>
        /// All three properties are read-only. Value always comes back as a string whatever the
        /// parameter holds, so any conversion is left to the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60010000)]
        int ID
        {
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60010001)]
        string Name
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60010002)]
        string Value
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
    }
    
    /// <summary>
    /// <para>The <c>IPermissionReader</c> interface.</para>
    /// </summary>
    /// <remarks>
    /// <para><c>Namespace: SLTDATA</c></para>
    /// </remarks>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("E319841F-E989-46E1-A627-B4881A5217D9")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    public interface IPermissionReader
    {
        /// <summary>
        /// Table permissions come from one call with no arguments. Field permissions are fetched
        /// per table by name, each returned as its own container wrapper.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        VELRONOR.ITablePermissionContainer GetTablePermissions();
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        VELRONOR.IFieldPermissionContainer GetFieldPermissions([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strTable);
    }
}
