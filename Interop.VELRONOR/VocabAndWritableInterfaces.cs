/*
 * Declares managed views of native COM interfaces for reading and filling vocabularies, and
 * writable versions of field collections, documents, briefcase summaries, data loader parameters
 * and briefcases. The warning about missing XML comments is turned off here and restored after the
 * last interface. Every interface is ComImport, so a call goes through the native object's method
 * table by declared position and GUID. Each writable interface redeclares its read-only base's
 * members with new and then adds its writes, so the inherited slots keep their places ahead of the
 * new ones. Vocabulary access starts at a factory, which returns a provider for queries or a
 * populator for updates, keyed by a vocabulary type and a table name.
 */
#pragma warning disable 1591

namespace VELRONOR
{
    /// <summary>
    /// Extends the provider factory with population. The first two members redeclare the base's two
    /// members with new, in the same order, so they take the same first slots and a pointer to this
    /// interface can also serve callers that hold only the base. The two population members come
    /// after them. TypeLibType 384 sets the OleAutomation and NonExtensible flags, where the base
    /// uses OleAutomation alone.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("4C01A852-1E38-4CC8-9221-36EB31A02234")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(384)))]
    public interface IVocabularyPopulatorFactory : VELRONOR.IVocabProviderFactory
    {
        /// <summary>
        /// The table name is passed as a BSTR, and a null string becomes a null BSTR. The result
        /// comes back as an interface pointer wrapped for managed use. Since PreserveSig is not
        /// set, a failing HRESULT is thrown as an exception and no null result is returned in its
        /// place.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        new VELRONOR.IVocabProvider GetVocabProvider([System.Runtime.InteropServices.InAttribute()] VELRONOR.VocabTypeEnum eType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strTable);
        
        /// <summary>
        /// Under the default COM interop rules the bool result arrives through a hidden retval
        /// argument as a VARIANT_BOOL, not a four-byte BOOL. Its signature must stay identical to
        /// the base declaration at the matching position.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new bool TableSupportsVocab([System.Runtime.InteropServices.InAttribute()] VELRONOR.VocabTypeEnum eType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strTable);
        
        /// <summary>
        /// Returns the write-side counterpart to GetVocabProvider for the same vocabulary type and
        /// table pair. Its slot comes right after the two inherited ones, so adding, removing or
        /// reordering any member above would send calls to the wrong native method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        VELRONOR.IVocabularyPopulator GetVocabPopulatorForTable([System.Runtime.InteropServices.InAttribute()] VELRONOR.VocabTypeEnum eVocabType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strTable);
        
        /// <summary>
        /// Takes the same type and table pair as the other three members and returns nothing. The
        /// only way it reports failure is a thrown exception built from the native HRESULT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MarkTableForVocab([System.Runtime.InteropServices.InAttribute()] VELRONOR.VocabTypeEnum eVocabType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strTable);
    }

    /// <summary>
    /// Read side of a vocabulary. Each query returns an IVocabList interface pointer, except the
    /// count, which returns a plain int. Members are bound by declaration order, so any new query
    /// must go after GetVocabStartingWith.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("F991BD80-9DC8-4E88-B8C8-B350F59B55A6")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(256)))]
    public interface IVocabProvider
    {
        /// <summary>
        /// lNumItems is a 32-bit int, matching a COM long, and is passed by value. No range is
        /// checked on the managed side, so zero or negative counts reach the native code unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        VELRONOR.IVocabList GetVocabStart([System.Runtime.InteropServices.InAttribute()] int lNumItems);
        
        /// <summary>
        /// Same shape as GetVocabStart, taking the item count from the other end. Only the slot and
        /// the name differ between the two.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        VELRONOR.IVocabList GetVocabEnd([System.Runtime.InteropServices.InAttribute()] int lNumItems);
        
        /// <summary>
        /// Takes a BSTR anchor text and two counts, passed in that order. The native signature must
        /// list them in the same order, because nothing here binds them by name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        VELRONOR.IVocabList GetVocabRange([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strText, [System.Runtime.InteropServices.InAttribute()] int lWordsBefore, [System.Runtime.InteropServices.InAttribute()] int lWordsAfter);
        
        /// <summary>
        /// The count is returned through the hidden retval argument of an HRESULT method. The
        /// runtime strips the HRESULT and throws if it signals failure.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetVocabCount();
        
        /// <summary>
        /// Takes no arguments. The whole result is handed back as a single IVocabList pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        VELRONOR.IVocabList GetAllVocab();
        
        /// <summary>
        /// The C# default of -1 for lMaxNumItems is compiled into each calling assembly. Changing
        /// it here affects only callers rebuilt afterwards, and the native side only ever sees the
        /// value actually passed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        VELRONOR.IVocabList GetVocabStartingWith([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strStartText, [System.Runtime.InteropServices.InAttribute()] int lMaxNumItems = -1);
    }

    /// <summary>
    /// Base of IVocabularyPopulatorFactory. Its two members fill the slots after IUnknown, and the
    /// derived interface copies them with new. A change to either signature or to their order here
    /// must therefore be repeated there, or calls through the derived interface will be misrouted.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType((short)256)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.Guid("5FD49178-D45F-458F-8CB1-4738D52F43E6")]
    public interface IVocabProviderFactory
    {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        VELRONOR.IVocabProvider GetVocabProvider(
                        [System.Runtime.InteropServices.In()] VELRONOR.VocabTypeEnum eType, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strTable);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool TableSupportsVocab(
                        [System.Runtime.InteropServices.In()] VELRONOR.VocabTypeEnum eType, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strTable);
    }

    /// <summary>
    /// Write side of a vocabulary. It offers submit and remove in three forms: one text document by
    /// id, a collection of document ids, and table rows with a column list. RebuildDocuments and
    /// Process follow them, with no arguments. Obtained from
    /// IVocabularyPopulatorFactory.GetVocabPopulatorForTable.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType((short)384)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.Guid("6C0C1E24-60A1-4091-A447-41C29D4522FD")]
    public interface IVocabularyPopulator
    {
        /// <summary>
        /// RowGUID is a BSTR rather than a System.Guid, so the caller passes the identifier already
        /// formatted as text. strText is optional, and its default is compiled into callers rather
        /// than supplied by the native side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SubmitTextDocument(
                        [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string RowGUID, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strText = "");

        /// <summary>
        /// The id collection is passed as an interface pointer with no direction attribute.
        /// By-value parameters default to In, so the native side receives it without any changes
        /// being marshaled back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SubmitTextDocuments(
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] VELRONOR.IStringCollection textDocumentGuids);

        /// <summary>
        /// Both the record set and the column list are passed as interface pointers.
        /// RemoveTableRows has the identical parameter list, so one pair of arguments can be built
        /// and used for either operation.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SubmitTableRows(
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] VELRONOR.ITypedRecordSet RecordSet, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] VELRONOR.IStringCollection Columns);

        /// <summary>
        /// Removal counterpart to SubmitTextDocument. It takes only the id, as a BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoveTextDocument(
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string textDocumentGuid);

        /// <summary>
        /// Removal counterpart to SubmitTextDocuments, taking the same collection type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoveTextDocuments(
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] VELRONOR.IStringCollection textDocumentGuids);

        /// <summary>
        /// Removal counterpart to SubmitTableRows, with the same record set and column parameters
        /// in the same order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoveTableRows(
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] VELRONOR.ITypedRecordSet RecordSet, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] VELRONOR.IStringCollection Columns);

        /// <summary>
        /// Takes no arguments and returns nothing. Any failure is raised as an exception translated
        /// from the HRESULT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RebuildDocuments();

        /// <summary>
        /// Last slot in the populator. A new method must be declared after this one, so that every
        /// existing slot keeps its position.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Process();
    }

    /// <summary>
    /// Has no InterfaceType attribute, so the runtime treats it as dual by default. Its method
    /// table begins with the IDispatch methods, and the DispIds are used by late-bound callers.
    /// TypeLibType 4160 sets the Dual and Dispatchable flags. The base collection's members are
    /// redeclared with new, and then Remove and Add are appended.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.GuidAttribute("F1F22F21-E0D9-44ED-A0D8-31E7B0F8A8FD")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IWritableDBFieldCollection : VELRONOR.IDBFieldCollection
    {
        /// <summary>
        /// The DispId sits on both the property and its getter, so early-bound and late-bound calls
        /// resolve to the same member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        new int Count
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            get;
        }

        /// <summary>
        /// C# requires every indexer in a type to share one name, and this string-keyed lookup is
        /// given the name NamedItem. The integer lookup is therefore declared as an ordinary
        /// get_Item method below rather than as a second indexer.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("NamedItem")]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        new VELRONOR.IDBField this[[System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName]
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// UnmanagedType.Struct on an object parameter marshals it as a VARIANT. A string, an
        /// integer or another automation value can be passed, and which kinds the native side
        /// accepts is not fixed by this declaration.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        new bool ItemExists([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtItem);
        
        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM. The native side returns an IEnumVARIANT, and
        /// the named custom marshaler wraps it as an IEnumerator, which lets managed code enumerate
        /// the fields with foreach.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0" +
            ", Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// DispId 0 is DISPID_VALUE, which makes this the default member for late-bound callers.
        /// SpecialName marks it as an accessor-style method, so it sits beside the NamedItem
        /// indexer without clashing with it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        new VELRONOR.IDBField get_Item([System.Runtime.InteropServices.InAttribute()] int inIndex);
        
        /// <summary>
        /// Removal is by integer index only. No member here maps a name to an index, so removing a
        /// field found by name means locating its position through get_Item first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void Remove([System.Runtime.InteropServices.InAttribute()] int inIndex);
        
        /// <summary>
        /// The field is passed as an interface pointer to the caller's object. Add and Remove keep
        /// their own DispIds, 5 and 4, for late binding.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] VELRONOR.IDBField pField);
    }
    

    /// <summary>
    /// Get and Set stored metadata and other attributes.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("4DB7E712-E5C0-4CE4-B443-2E0831F1B995")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(256)))]
    public interface IWritableEDoc : VELRONOR.IEDoc
    {
        /// <summary>
        /// Keyed by a plain int rather than an enum, so any integer reaches the native side
        /// unchecked. The redeclared members carry DispIds starting at 1610678272. IsModified
        /// through DocumentID use 1610678280 to 1610678284, one per member in declaration order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610678272)]
        [System.Runtime.CompilerServices.IndexerName("HasProperty")]
        new bool this[[System.Runtime.InteropServices.InAttribute()] int eValue]
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Returns a System.Array, so the element type of the returned array is decided by the
        /// native side, not by this declaration.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        new System.Array get_AvailableProperties([System.Runtime.InteropServices.In()] VELRONOR.EDocPropertyTypeEnum eType);

        /// <summary>
        /// C# has no named properties that take arguments, so each typed read is declared as a
        /// SpecialName get_ method keyed by its own enum. Each one pairs with a set_ method further
        /// down that takes the same enum.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        new string get_StringProperty([System.Runtime.InteropServices.In()] VELRONOR.EDocStringValueEnum eField);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        new VELRONOR.IStringCollection get_StringCollection([System.Runtime.InteropServices.In()] VELRONOR.EDocStringCollectionEnum eField);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        new VELRONOR.IFuzzyDate get_DateProperty([System.Runtime.InteropServices.In()] VELRONOR.EDocFuzzyDateValueEnum eField);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        new VELRONOR.IFuzzyTime get_TimeProperty([System.Runtime.InteropServices.In()] VELRONOR.EDocFuzzyTimeValueEnum eField);

        /// <summary>
        /// System.DateTime is marshaled to and from a COM DATE by default. Values read here and
        /// written with set_TimeStampProperty both pass through that OLE Automation date format.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        new System.DateTime get_TimeStampProperty([System.Runtime.InteropServices.In()] VELRONOR.EDocTimeStampValueEnum eField);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        new int get_LongProperty([System.Runtime.InteropServices.In()] VELRONOR.EDocLongValueEnum eField);

        /// <summary>
        /// Read-only in this interface. No member here sets or clears it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610678280)]
        new bool IsModified
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610678281)]
        new VELRONOR.IChangeHistory History
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610678282)]
        new VELRONOR.EDocTypeEnum EDocType
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610678283)]
        new string UniqueID
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610678284)]
        new string DocumentID
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// The writes begin here, after every redeclared read. Inserting a new read above this
        /// point would shift all six setter slots. Each setter takes the enum key first and the
        /// value second as p1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_StringProperty(
                        [System.Runtime.InteropServices.In()] VELRONOR.EDocStringValueEnum eField, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string p1);
        
        /// <summary>
        /// The collection is passed as an interface pointer to the caller's object, in the same
        /// form that get_StringCollection returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_StringCollection(
                        [System.Runtime.InteropServices.In()] VELRONOR.EDocStringCollectionEnum eField, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] VELRONOR.IStringCollection p1);
        
        /// <summary>
        /// Takes an IFuzzyDate pointer, which pairs with get_DateProperty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_DateProperty(
                        [System.Runtime.InteropServices.In()] VELRONOR.EDocFuzzyDateValueEnum eField, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] VELRONOR.IFuzzyDate p1);
        
        /// <summary>
        /// Takes an IFuzzyTime pointer, which pairs with get_TimeProperty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_TimeProperty(
                        [System.Runtime.InteropServices.In()] VELRONOR.EDocFuzzyTimeValueEnum eField, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] VELRONOR.IFuzzyTime p1);
        
        /// <summary>
        /// The DateTime is converted to a COM DATE on the way out, matching the conversion done by
        /// get_TimeStampProperty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_TimeStampProperty(
                        [System.Runtime.InteropServices.In()] VELRONOR.EDocTimeStampValueEnum eField, [System.Runtime.InteropServices.In()] System.DateTime p1);
        
        /// <summary>
        /// p1 is a 32-bit int, the same width that get_LongProperty returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_LongProperty(
                        [System.Runtime.InteropServices.In()] VELRONOR.EDocLongValueEnum eField, [System.Runtime.InteropServices.In()] int p1);
    }

    /// <summary>
    /// Read and Write summary information about a Briefcase.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.GuidAttribute("FFB038E5-1FCC-4080-BB5D-412FBDD45189")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(256)))]
    public interface IWritableBriefcaseSummary : VELRONOR.IBriefcaseSummary
    {

        /// <summary>
        /// The eight redeclared reads use DispIds 1610678272 to 1610678279. The setters that follow
        /// use a separate run starting at 1610743808.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610678272)]
        new string BriefcaseID
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610678273)]
        new string Name
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610678274)]
        new string Description
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610678275)]
        new string SourceTableName
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610678276)]
        new string OriginalLocation
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610678277)]
        new VELRONOR.BriefcaseTypeEnum Type
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610678278)]
        new string CreatedBy
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Read as a COM DATE converted to DateTime. No writer is declared for it here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610678279)]
        new System.DateTime DateCreated
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// A write-only partner of Name. The setter occupies its own slot after all the inherited
        /// reads, and its name must differ from the inherited Name, so callers read Name and assign
        /// Name_2. Description_2, OriginalLocation_2 and Type_2 follow the same pattern.
        /// BriefcaseID, SourceTableName, CreatedBy and DateCreated have no writer here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        string Name_2
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        string Description_2
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        string OriginalLocation_2
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Takes the enum by value with no MarshalAs attribute, so it crosses as its underlying
        /// integer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        VELRONOR.BriefcaseTypeEnum Type_2
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Redeclared with new, yet placed after the setters, and its DispId continues their run.
        /// Its slot follows Type_2, so moving it up beside the other reads would shift every
        /// setter's slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        new bool IsChanged
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }

    /// <summary>
    /// Parameter values provided to the DataLoader.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType((short)256)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.Guid("F19D2A51-5CAB-4067-A7D2-8663174C05ED")]
    public interface IWritableDataLoaderParameters : VELRONOR.IDataLoaderParameters
    {
        /// <summary>
        /// BatchID is read-only in this interface. Title and LoadBehavior can be written through
        /// Title_2 and LoadBehavior_2 below.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610678272)]
        new string BatchID
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610678273)]
        new string Title
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610678274)]
        new VELRONOR.DataLoaderBehaviorEnum LoadBehavior
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Returns each parameter as a VARIANT unmarshaled to object, so the runtime type depends
        /// on eParam and callers must check or cast it. No setter for Parameter is declared here;
        /// the only changes offered are ResetParameter and ResetAllParameters.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Parameter")]
        [System.Runtime.InteropServices.DispIdAttribute(1610678275)]
        new object this[[System.Runtime.InteropServices.In()] VELRONOR.DataLoaderParameterEnum eParam]
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
        }

        /// <summary>
        /// The setter for Title, split out under a separate name and slot, as in the briefcase
        /// summary.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        string Title_2
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        VELRONOR.DataLoaderBehaviorEnum LoadBehavior_2
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Takes one parameter key. ResetAllParameters applies to every parameter at once and takes
        /// no arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ResetParameter([System.Runtime.InteropServices.In()] VELRONOR.DataLoaderParameterEnum eParam);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ResetAllParameters();
    }

    /// <summary>
    /// Direct interface to a single Briefcase. This interface contains all specific
    /// Briefcase methods.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("78C904DD-5AFB-4129-94B1-30B7A772DE4A")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(256)))]
    public interface IWritableBriefcase : VELRONOR.IBriefcase
    {

        /// <summary>
        /// Returns the read-only summary interface. Casting the result to IWritableBriefcaseSummary
        /// makes the runtime QueryInterface for that GUID, which succeeds only if the native object
        /// implements it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610678272)]
        new VELRONOR.IBriefcaseSummary Summary
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Read-only, string-valued and keyed by enum. The only write-side member this interface
        /// adds is ClearProperty.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610678273)]
        [System.Runtime.CompilerServices.IndexerName("Property")]
        new string this[[System.Runtime.InteropServices.In()] VELRONOR.BriefcasePropertyEnum eProperty]
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Redeclared from the base. Nothing in this interface resets it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610678274)]
        new bool IsChanged
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The one member added beyond the redeclared reads, so it takes the last slot. Any later
        /// addition must follow it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ClearProperty([System.Runtime.InteropServices.In()] VELRONOR.BriefcasePropertyEnum eProperty);
    }
}

#pragma warning restore 1591
