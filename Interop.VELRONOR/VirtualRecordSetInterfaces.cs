// 此文件中的类型是从外部程序集导入的。请勿修改其内容！
#pragma warning disable 108 // 警告: 'type1' hides inherited member
#pragma warning disable 114 // 警告: 'type1' hides a member type1, use new keyword
#pragma warning disable 1591 // 警告: 缺少对公共的 XML 批注

namespace VELRONOR
{


	#region 导入的类型

    /// <summary>
    /// No InterfaceType attribute is given, so the runtime treats this as a dual interface.
    /// Early-bound callers reach it through the table in declaration order, so member order must
    /// not change. Whoever implements this sink must assign pbChangesAccepted on every path,
    /// because C# requires an out argument to be set before returning. That bool is marshaled as
    /// VARIANT_BOOL by default in COM interfaces, with -1 for true and 0 for false. Row numbers
    /// arrive as int because MIDL long is 32 bits.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType((System.Int16)4352)]
    [System.Runtime.InteropServices.Guid("913978A5-F8FF-439B-AA9A-564496C7A896")]
    public interface ITypedRecordSetEvents
    {
        /// <summary>
        /// MIDL signature: [id(0x00000022), helpcontext(0x0000001c), helpstring("Indicate that a field is going to change")]
        ///void FieldWillChange ([in, satype("BSTR")] BSTR bstrFieldName, [out] VARIANT_BOOL* pbChangesAccepted);
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FieldWillChange([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFieldName, 
                             out  bool pbChangesAccepted);
        
        /// <summary>
        /// MIDL signature: [id(0x00000023), helpcontext(0x0000001d), helpstring("Indicate that a field has been changed")]
        ///void FieldHasChanged ([in, satype("BSTR")] BSTR bstrFieldName);
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FieldHasChanged([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFieldName);
        
        /// <summary>
        /// MIDL signature: [id(0x00000024), helpcontext(0x0000001e), helpstring("Indicate that the current will change")]
        ///void PositionWillChange ([in] long lNewRowNum, [out] VARIANT_BOOL* pbChangesAccepted);
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PositionWillChange([System.Runtime.InteropServices.In] int lNewRowNum, 
                                out  bool pbChangesAccepted);
        
        /// <summary>
        /// MIDL signature: [id(0x00000025), helpcontext(0x0000001f), helpstring("Indicate that the current row has changed")]
        ///void PositionHasChanged ([in] long lNewRowNum);
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PositionHasChanged([System.Runtime.InteropServices.In] int lNewRowNum);
        
        /// <summary>
        /// MIDL signature: [id(0x0000002b), helpcontext(0x00000025), helpstring("Indicate that a row has been refreshed")]
        ///void RowRefreshed ();
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RowRefreshed();
    }

	#endregion

	#region 导入的类型

    /// <summary>
    /// The value 1 makes this an IUnknown-based table, so the two getters occupy fixed slots in the
    /// order shown. DispId does not locate the methods for these early-bound calls.
    /// </summary>
    [System.Runtime.InteropServices.Guid("91FFD6D1-BC2A-4839-931B-E79E0722D809")]
    [System.Runtime.InteropServices.InterfaceType((System.Int16)1)]
    [System.Runtime.InteropServices.ComImport()]
    public interface IULMUser
    {
        /// <summary>
        /// MIDL signature: [propget, helpcontext(0x00000318), helpstring("User name")]
        ///HRESULT UserName ([out, retval, satype("BSTR")] BSTR* );
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60010000)]
        string UserName
        {
            // The callee allocates the BSTR, and the marshaler copies it into a managed string and
            // then frees it. A null BSTR comes back as null, so callers should test for null as
            // well as for empty.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// MIDL signature: [propget, helpcontext(0x00000319), helpstring("ULM session identifier")]
        ///HRESULT SessionID ([out, retval, satype("BSTR")] BSTR* );
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60010001)]
        string SessionID
        {
            // BSTR handling is the same as for UserName, so a null result has to be handled
            // separately from an empty identifier.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
    }

    /// <summary>
    /// No InterfaceType is set, so this is treated as dual, and member order still fixes the
    /// early-bound slots. The indexer and get_NamedItem return runtime callable wrappers, and a
    /// null interface pointer comes back as null, which callers must check. NumberOfUsers is 32-bit
    /// because MIDL long is.
    /// </summary>
    [System.Runtime.InteropServices.Guid("7932B02E-BFAB-41AE-A2CC-2BD8C139C4EB")]
    [System.Runtime.InteropServices.TypeLibType((System.Int16)4096)]
    [System.Runtime.InteropServices.ComImport()]
    public interface IULMUserCollection
    {
        /// <summary>
        /// MIDL signature: [id(0x00000003), helpcontext(0x00000305), helpstring("Returns the number of users")]
        ///long NumberOfUsers ();
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int NumberOfUsers();
        
        /// <summary>
        /// MIDL signature: [id(0xffffffff), restricted, propget, hidden]
        ///HRESULT Item ([in] long inIndex, [out, retval] IULMUser** );
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x00000004)]
        IULMUser this[[System.Runtime.InteropServices.In] int inIndex] {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]get;}
        
        
        /// <summary>
        /// MIDL signature: [id(0x00000000), propget, helpcontext(0x0000030b), helpstring("Returns the user with the given name")]
        ///HRESULT get_NamedItem ([in, satype("BSTR")] BSTR bstrName, [out, retval] IULMUser** );
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IULMUser get_NamedItem([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName);
    }

    [System.Runtime.InteropServices.Guid("5B36D850-873E-4667-8B05-EAA82C7A98B6")]
    [System.Runtime.InteropServices.InterfaceType((System.Int16)1)]
    [System.Runtime.InteropServices.TypeLibType((System.Int16)256)]
    [System.Runtime.InteropServices.ComImport()]
    public interface IUpdatableRecordSet : IWritableRecordSet
    {
        /// <summary>
        /// MIDL signature: [helpcontext(0x00000443), helpstring("Move to the first row set in the collection")]
        ///HRESULT MoveFirst ();
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MoveFirst();
        
        /// <summary>
        /// MIDL signature: [helpcontext(0x00000445), helpstring("Move to the next row in the collection")]
        ///HRESULT MoveNext ();
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MoveNext();
        
        /// <summary>
        /// MIDL signature: [helpcontext(0x00000446), helpstring("Move to the previous row in the collection")]
        ///HRESULT MovePrevious ();
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MovePrevious();
        
        /// <summary>
        /// MIDL signature: [helpcontext(0x00000448), helpstring("Move to the last row in the collection")]
        ///HRESULT MoveLast ();
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MoveLast();
        
        /// <summary>
        /// MIDL signature: [helpcontext(0x00000449), helpstring("Move to the specific row number")]
        ///HRESULT Move ([in] long lRowNum);
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Move([System.Runtime.InteropServices.In] int lRowNum);
        
        /// <summary>
        /// MIDL signature: [helpcontext(0x0000044f), helpstring("Return the full string value of the field in question.")]
        ///HRESULT GetFullString ([in] VARIANT vtColumn, [out, retval, satype("BSTR")] BSTR* );
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetFullString([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtColumn);
        
        /// <summary>
        /// MIDL signature: [helpcontext(0x00000450), helpstring("Return the preview string value of the field in question.")]
        ///HRESULT GetPreviewString ([in] VARIANT vtColumn, [out, retval, satype("BSTR")] BSTR* );
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetPreviewString([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtColumn);
        
        /// <summary>
        /// MIDL signature: [helpcontext(0x0000044c), helpstring("Return the long value of the field in question.")]
        ///HRESULT GetLong ([in] VARIANT vtColumn, [out, retval] long* plValue);
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetLong([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtColumn);
        
        /// <summary>
        /// MIDL signature: [helpcontext(0x0000044e), helpstring("Return the double value of the field in question.")]
        ///HRESULT GetDouble ([in] VARIANT vtColumn, [out, retval] double* pdblValue);
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        double GetDouble([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtColumn);
        
        /// <summary>
        /// MIDL signature: [helpcontext(0x00000454), helpstring("Return the fuzzy date value of the field in question.")]
        ///HRESULT GetFuzzyDate ([in] VARIANT vtColumn, [out, retval] IFuzzyDate** ppdtValue);
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IFuzzyDate GetFuzzyDate([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtColumn);
        
        /// <summary>
        /// MIDL signature: [helpcontext(0x00000457), helpstring("Return the fuzzy time value of the field in question.")]
        ///HRESULT GetFuzzyTime ([in] VARIANT vtColumn, [out, retval] IFuzzyTime** ppdtmValue);
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IFuzzyTime GetFuzzyTime([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtColumn);
        
        /// <summary>
        /// MIDL signature: [helpcontext(0x0000045a), helpstring("Return the date/time value (to second precision) of the field in question.")]
        ///HRESULT GetTimestamp ([in] VARIANT vtColumn, [out, retval] DATE* pdtmValue);
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.DateTime GetTimestamp([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtColumn);
        
        /// <summary>
        /// MIDL signature: [helpcontext(0x0000045d), helpstring("Return the currency value of the field in question.")]
        ///HRESULT GetCurrency ([in] VARIANT vtColumn, [out, retval] CURRENCY* pcyValue);
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
        decimal GetCurrency([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtColumn);
        
        /// <summary>
        /// MIDL signature: [helpcontext(0x00000460), helpstring("Return the complex document value of the field in question. No BLOB data is returned.")]
        ///HRESULT GetComplexValue ([in] VARIANT vtColumn, [out, retval] IComplexValue** ppValue);
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IComplexValue GetComplexValue([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtColumn);
        
        /// <summary>
        /// MIDL signature: [id(0x00000109), helpcontext(0x00000452), helpstring("Forces SLT to reexecute the SQL statement to determine the total record count")]
        ///long ForceRecount ();
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int ForceRecount();
        
        /// <summary>
        /// MIDL signature: [id(0x0000010f), propget, helpcontext(0x00000462), helpstring("Get's source table name from which the returned data was created from")]
        ///HRESULT SourceTable ([out, retval, satype("BSTR")] BSTR* );
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6001000f)]
        string SourceTable
        {
            // The BSTR is copied and freed by the marshaler, and a null BSTR comes back as null.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        
        /// <summary>
        /// MIDL signature: [id(0x00000110), propget, helpcontext(0x00000464), helpstring("Get the number of records cached at once")]
        ///HRESULT CacheSize ([out, retval] long* pVal);
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60010010)]
        int CacheSize
        {
            // MIDL long is 32 bits, so the getter and setter share one int value.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter is a propput that takes the value directly, and a failed HRESULT from it
            // surfaces as an exception.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        
        
        /// <summary>
        /// MIDL signature: [id(0x00000112), propget, helpcontext(0x00000473), helpstring("Returns the current cache state")]
        ///HRESULT Eof ([out, retval] VARIANT_BOOL* );
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60010012)]
        bool Eof
        {
            // With no MarshalAs, a bool in a COM interface member defaults to VARIANT_BOOL, so
            // true crosses as -1 and false as 0.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// MIDL signature: [id(0x00000113), propget, helpcontext(0x00000475), helpstring("Returns the begin of file state")]
        ///HRESULT Bof ([out, retval] VARIANT_BOOL* );
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60010013)]
        bool Bof
        {
            // This is VARIANT_BOOL by default, the same as Eof.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// MIDL signature: [id(0x00000114), propget, helpcontext(0x0000046f), helpstring("Get the zero based position in the record set")]
        ///HRESULT AbsolutePosition ([out, retval] long* pVal);
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60010014)]
        int AbsolutePosition
        {
            // The position is zero-based, so a set of ten rows spans 0 through 9.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The assigned position goes out as the same 32-bit value the getter returns, and it
            // belongs in that zero-based range. A failed HRESULT from the setter surfaces as an
            // exception.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        
        /// <summary>
        /// MIDL signature: [id(0x00000116), propget, helpcontext(0x00000471), helpstring("Return record set size")]
        ///HRESULT RecordCount ([out, retval] long* pVal);
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60010016)]
        int RecordCount
        {
            // This is a 32-bit value. IsCounted tells whether the count has been established, and
            // ForceRecount re-runs it.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// MIDL signature: [id(0x00000117), propget, helpcontext(0x00000469), helpstring("Get counting state of the record set")]
        ///HRESULT IsCounted ([out, retval] VARIANT_BOOL* pVal);
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60010017)]
        bool IsCounted
        {
            // This is VARIANT_BOOL by default.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// MIDL signature: [id(0x00000118), propget, helpcontext(0x00000465), helpstring("Get collection of fields")]
        ///HRESULT Fields ([out, retval] IRecordSetFieldCollection** pVal);
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60010018)]
        IRecordSetFieldCollection Fields {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]get;}
        
        /// <summary>
        /// MIDL signature: [id(0x00000000), propget, helpcontext(0x00000477), helpstring("Return true is the field is null")]
        ///HRESULT IsFieldNull ([in] VARIANT vtColumn, [out, retval] VARIANT_BOOL* pbValue);
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("IsFieldNull")]
        [System.Runtime.InteropServices.DispId(0x60010019)]
        bool this[[System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtColumn]
        {
            // IndexerName gives the emitted property the name IsFieldNull instead of Item, so
            // reflection and late binding see that name while C# callers still write rs[column].
            // The column VARIANT is built the same way as every other vtColumn argument. The bool
            // result defaults to VARIANT_BOOL for a COM interface member.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        
        /// <summary>
        /// MIDL signature: [id(0x0000011a), propget, helpcontext(0x00000479), helpstring("Returns target state of current row")]
        ///HRESULT IsCurrentRowDeleted ([out, retval] VARIANT_BOOL* pVal);
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6001001a)]
        bool IsCurrentRowDeleted
        {
            // This is VARIANT_BOOL by default.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// MIDL signature: [id(0x0000011b), propget, helpcontext(0x00000467), helpstring("ZFast user only; returns SLT's internal index field column")]
        ///HRESULT PrimaryKeyColumn ([out, retval] IRecordSetField** pVal);
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6001001b)]
        IRecordSetField PrimaryKeyColumn {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]get;}
        
        /// <summary>
        /// MIDL signature: [id(0x0000011c), propget, helpcontext(0x0000046a), helpstring("ZFast user only; returns the primary key field value for the current row")]
        ///HRESULT PrimaryKeyValue ([out, retval] VARIANT* pVal);
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6001001c)]
        object PrimaryKeyValue
        {
            // The VARIANT is converted to object, so VT_EMPTY becomes null and VT_NULL becomes
            // DBNull.Value, and callers must test for both.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
        }
        
        /// <summary>
        /// MIDL signature: [id(0x0000011d), propget, helpcontext(0x00000468), helpstring("Returns the optimistic lock column information for the row set")]
        ///HRESULT DBTimestampColumn ([out, retval] IRecordSetField** pVal);
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6001001d)]
        IRecordSetField DBTimestampColumn {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]get;}
        
        /// <summary>
        /// MIDL signature: [id(0x0000011e), propget, helpcontext(0x0000046b), helpstring("Return current row's optimistic lock value")]
        ///HRESULT DBTimestampValue ([out, retval] VARIANT* pVal);
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6001001e)]
        object DBTimestampValue
        {
            // The VARIANT converts the same way as PrimaryKeyValue: VT_EMPTY gives null and
            // VT_NULL gives DBNull.Value.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
        }
        
        /// <summary>
        /// MIDL signature: [helpcontext(0x00000476), helpstring("Closes the open record set")]
        ///HRESULT Close ();
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Close();
        
        /// <summary>
        /// MIDL signature: [id(0x00000001), restricted, propget, hidden]
        ///HRESULT VirtualColumn ([in] FieldTypeBitMaskEnum eCol, [out, retval] IRecordSetField** );
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IRecordSetField get_VirtualColumn([System.Runtime.InteropServices.In] VirtualColumnEnum eCol);
        
        
        /// <summary>
        /// MIDL signature: [propget, helpcontext(0x00000472), helpstring("Return the value of an meta column")]
        ///HRESULT VirtualColumnValue ([in] FieldTypeBitMaskEnum eCol, [out, retval] VirtualColumnAvailableEnum* pAvail, [out] VARIANT* pvtValue);
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        VirtualColumnAvailableEnum get_VirtualColumnValue([System.Runtime.InteropServices.In] VirtualColumnEnum eCol, 
                                                          [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object vtValue);
        
        
        /// <summary>
        /// MIDL signature: [helpcontext(0x0000047e), helpstring("Set the field a string value")]
        ///HRESULT PutString ([in] VARIANT vtColumn, [in, satype("BSTR")] BSTR bstrValue);
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PutString([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtColumn, 
                       [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrValue);
        
        /// <summary>
        /// MIDL signature: [helpcontext(0x00000481), helpstring("Set the field a long value")]
        ///HRESULT PutLong ([in] VARIANT vtColumn, [in] long lValue);
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PutLong([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtColumn, 
                     [System.Runtime.InteropServices.In] int lValue);
        
        /// <summary>
        /// MIDL signature: [helpcontext(0x00000482), helpstring("Set the field a double value")]
        ///HRESULT PutDouble ([in] VARIANT vtColumn, [in] double dblValue);
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PutDouble([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtColumn, 
                       [System.Runtime.InteropServices.In] double dblValue);
        
        /// <summary>
        /// MIDL signature: [helpcontext(0x00000484), helpstring("Set the field a fuzzy date value")]
        ///HRESULT PutFuzzyDate ([in] VARIANT vtColumn, [in] IFuzzyDate* pdtValue);
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PutFuzzyDate([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtColumn, 
                          [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IFuzzyDate pdtValue);
        
        /// <summary>
        /// MIDL signature: [helpcontext(0x00000485), helpstring("Set the field a fuzzy time value")]
        ///HRESULT PutFuzzyTime ([in] VARIANT vtColumn, [in] IFuzzyTime* ptmValue);
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PutFuzzyTime([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtColumn, 
                          [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IFuzzyTime ptmValue);
        
        /// <summary>
        /// MIDL signature: [helpcontext(0x00000486), helpstring("Set the field a timestamp value")]
        ///HRESULT PutTimestamp ([in] VARIANT vtColumn, [in] DATE dtValue);
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PutTimestamp([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtColumn, 
                          [System.Runtime.InteropServices.In] System.DateTime dtValue);
        
        /// <summary>
        /// MIDL signature: [helpcontext(0x00000488), helpstring("Set the field a currency value")]
        ///HRESULT PutCurrency ([in] VARIANT vtColumn, [in] CURRENCY cyValue);
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PutCurrency([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtColumn, 
                         [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)] decimal cyValue);
        
        /// <summary>
        /// MIDL signature: [helpcontext(0x00000490), helpstring("Set the field a complex value")]
        ///HRESULT PutComplexValue ([in] VARIANT vtColumn, [in] IComplexValue* pValue);
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PutComplexValue([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtColumn, 
                             [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IComplexValue pValue);
        
        /// <summary>
        /// MIDL signature: [helpcontext(0x00000491), helpstring("Set the field a null value")]
        ///HRESULT PutNull ([in] VARIANT vtColumn);
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PutNull([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtColumn);
        
        
        /// <summary>
        /// MIDL signature: [id(0x00010001), propget, helpcontext(0x00000493), helpstring("Returns true if this row has been changed by a SetFieldValue call")]
        ///HRESULT IsRowModified ([out, retval] VARIANT_BOOL* pVal);
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60020009)]
        bool IsRowModified
        {
            // This is VARIANT_BOOL by default.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// MIDL signature: [id(0x00010002), propget, helpcontext(0x00000493), helpstring("Returns true if this field has been changed by a SetFieldValue call")]
        ///HRESULT IsFieldChanged ([in] VARIANT vtColumnName, [out, retval] VARIANT_BOOL* pVal);
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.VariantBool)]
        bool get_IsFieldChanged([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtColumnName);
        
        /// <summary>
        /// MIDL signature: [helpcontext(0x0000048f), helpstring("Commit the updated record set to the data base")]
        ///HRESULT Update ();
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Update();
        
        /// <summary>
        /// MIDL signature: [helpcontext(0x00000494), helpstring("Cancel the current outstanding update")]
        ///HRESULT CancelUpdate ();
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CancelUpdate();
        
        /// <summary>
        /// MIDL signature: [helpcontext(0x0000049f), helpstring("Synchronously lock the DB row at current position")]
        ///HRESULT LockCurrentRow ();
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void LockCurrentRow();
        
        /// <summary>
        /// MIDL signature: [helpcontext(0x000004a9), helpstring("Unlock the DB row at the current position (if any)")]
        ///HRESULT UnlockCurrentRow ();
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void UnlockCurrentRow();
        
        /// <summary>
        /// MIDL signature: [id(0x00020004), propget, helpcontext(0x000004a0), helpstring("Returns true if the DB row currently at the current position is locked successfully")]
        ///HRESULT IsCurrentRowLocked ([out, retval] VARIANT_BOOL* pVal);
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030004)]
        bool IsCurrentRowLocked
        {
            // LockCurrentRow is synchronous, so this value reflects that call's result once it has
            // returned.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// MIDL signature: [id(0x00020005), propget, helpcontext(0x000004a2), helpstring("Automatically locks data row when LoadCurrentRow is called")]
        ///HRESULT AutoLockCurrentRow ([out, retval] VARIANT_BOOL* pVal);
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030005)]
        bool AutoLockCurrentRow
        {
            // This is VARIANT_BOOL by default in both directions.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter is a propput, and a failed HRESULT surfaces as an exception.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        
        /// <summary>
        /// MIDL signature: [id(0x00020007), propget, helpcontext(0x000004a8), helpstring("Returns DB specific current access rights")]
        ///HRESULT LockTimeout ([out, retval] long* pVal);
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030007)]
        int LockTimeout
        {
            // MIDL long is 32 bits, so the timeout is an int.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter takes the same 32-bit value, and a failed HRESULT surfaces as an
            // exception.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
    }

    /// <summary>
    /// get_Items and set_Items are plain methods marked SpecialName rather than a C# property, so
    /// callers invoke them by name. The array crosses as a SAFEARRAY of the enum. set_Items passes
    /// it by reference in both directions, so the callee may hand back a different array, and
    /// callers should read the argument again after the call rather than keep the one they passed
    /// in. Count and the indexer use 32-bit values. Member order fixes the table slots, as the
    /// value 1 makes this an IUnknown-based interface.
    /// </summary>
    [System.Runtime.InteropServices.Guid("80EBEDC0-889F-4EFD-B6BA-58337748AE0A")]
    [System.Runtime.InteropServices.InterfaceType((System.Int16)1)]
    [System.Runtime.InteropServices.TypeLibType((System.Int16)256)]
    [System.Runtime.InteropServices.ComImport()]
    public interface IVirtualColumnCollection
    {
        /// <summary>
        /// MIDL signature: [id(0x00000000), propget, helpcontext(0x001d0005), helpstring("Return the number of columns in the collection")]
        ///HRESULT Count ([out, retval] long* );
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60010000)]
        int Count {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]get;}
        
        /// <summary>
        /// MIDL signature: [id(0xffffffff), restricted, propget, hidden]
        ///HRESULT Item ([in] long lIndex, [out, retval] FieldTypeBitMaskEnum* );
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60010001)]
        VirtualColumnEnum this[[System.Runtime.InteropServices.In] int lIndex] {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]get;}
        
        
        /// <summary>
        /// MIDL signature: [id(0xfffffff7), propget, restricted, hidden, helpcontext(0x00004c0d), helpstring("Returns an enumerator for all the items in the collection.")]
        ///HRESULT _NewEnum ([out, retval] IUnknown** );
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        System.Array get_Items();
        
        /// <summary>
        /// MIDL signature: [id(0xfffffff7), propput, restricted, hidden, helpcontext(0x00004c0d), helpstring("Returns an enumerator for all the items in the collection.")]
        ///HRESULT _NewEnum ([in, out] SAFEARRAY(FieldTypeBitMaskEnum)* arrVirtualCols);
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        void set_Items([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref System.Array arrVirtualCols);
        
        /// <summary>
        /// MIDL signature: [helpcontext(0x0000004d), helpstring("Returns true if the given bit map is part of the collection")]
        ///HRESULT Contains ([in] FieldTypeBitMaskEnum __MIDL_0011, [out, retval] VARIANT_BOOL* pbIsInCollection);
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.VariantBool)]
        bool Contains([System.Runtime.InteropServices.In] VirtualColumnEnum __MIDL_0011);
    }

    /// <summary>
    /// Both methods take the virtual column selection as a bitmask enum passed by value as a 32-bit
    /// integer. The mask returned by TableSupportsUpdate should be tested flag by flag with &amp;
    /// rather than compared to the request with ==, since nothing here requires it to equal the
    /// mask asked for. The table name travels as a BSTR. The value 1 makes member order match the
    /// table slots, so the two methods must stay in this order.
    /// </summary>
    [System.Runtime.InteropServices.Guid("1AAFD7B9-D330-47ED-8388-CF9309F10E9E")]
    [System.Runtime.InteropServices.InterfaceType((System.Int16)1)]
    [System.Runtime.InteropServices.TypeLibType((System.Int16)256)]
    [System.Runtime.InteropServices.ComImport()]
    public interface IVirtualColumnUpdater
    {
        /// <summary>
        /// MIDL signature: [helpcontext(0x001e0002), helpstring("Ask an update object if a given table supports the updatable virtual column")]
        ///HRESULT TableSupportsUpdate ([in, satype("BSTR")] BSTR strTableName, [in] VirtualColumnTypes eVirtualColBitmask, [out, retval] VirtualColumnTypes* peResult);
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        UpdatableVirtualColumnEnum TableSupportsUpdate([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strTableName, 
                                                       [System.Runtime.InteropServices.In] UpdatableVirtualColumnEnum eVirtualColBitmask);
        
        /// <summary>
        /// MIDL signature: [helpcontext(0x001e0003), helpstring("Update and commit virtual columns to db")]
        ///HRESULT UpdateVirtualColumns ([in, satype("BSTR")] BSTR strTableName, [in] VirtualColumnTypes eVirtualColBitmask);
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void UpdateVirtualColumns([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strTableName, 
                                  [System.Runtime.InteropServices.In] UpdatableVirtualColumnEnum eVirtualColBitmask);
    }

    /// <summary>
    /// Member order fixes the table slots, as in the other IUnknown-based interfaces here.
    /// DuplicateBehavior governs whether AddCurrentRow adds a row that clashes with existing data,
    /// so it must be set before the adds it should control. AddCurrentRow reports success even on a
    /// COM error, so comparing Count before and after the call is how a caller sees whether a row
    /// was added. ConstituteRecordSet returns a new record set wrapper, and a null argument goes
    /// out as a null interface pointer.
    /// </summary>
    [System.Runtime.InteropServices.Guid("4AB4DDB1-01FA-41D6-8B52-5249F4A13004")]
    [System.Runtime.InteropServices.InterfaceType((System.Int16)1)]
    [System.Runtime.InteropServices.TypeLibType((System.Int16)256)]
    [System.Runtime.InteropServices.ComImport()]
    public interface IVirtualRecordSet
    {
        /// <summary>
        /// MIDL signature: [helpcontext(0x00000100), helpstring("Add the current row from pRS to this one (only if DuplicateBehavior is dbdForceAdd", id(0x00000008)), helpcontext(0x00002828), helpstring("Add the current row of rs to this recordset and populate virtual columns if possible. On COM error this routine returns success anyway.", id(0x0000000c))]
        ///HRESULT AddCurrentRow ([in] ITypedRecordSet* pRS);
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddCurrentRow([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ITypedRecordSet pRS);
        
        /// <summary>
        /// MIDL signature: [id(0x00000001), propget, helpcontext(0x000026f6), helpstring("Get the number of rows currently present in the recordset")]
        ///HRESULT Count ([out, retval] long* );
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60010001)]
        int Count {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]get;}
        
        /// <summary>
        /// MIDL signature: [id(0x00000002), propget, helpcontext(0x000024a7), helpstring("Get behavior indicating what to do in the event of adds conflicting with existing data")]
        ///HRESULT DuplicateBehavior ([out, retval] DuplicateBehaviorEnum* );
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60010002)]
        DuplicateBehaviorEnum DuplicateBehavior
        {
            // The enum crosses as a 32-bit value.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Set this before calling AddCurrentRow, because the add applies whatever behavior is
            // current at that moment.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        
        /// <summary>
        /// MIDL signature: [id(0x00000004), propget, helpcontext(0x000024ab), helpstring("Get the source table name from which this recordset was created")]
        ///HRESULT SourceTable ([out, retval, satype("BSTR")] BSTR* );
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60010004)]
        string SourceTable
        {
            // The BSTR is copied and freed by the marshaler, and a null BSTR comes back as null.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// MIDL signature: [id(0x00000006), helpcontext(0x000026f9), helpstring("Empty the recordset to make reuse of the recordset efficient if the source sql statement and table have not changed")]
        ///HRESULT RemoveAll ();
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoveAll();
        
        /// <summary>
        /// MIDL signature: [id(0x00000007), helpcontext(0x00002a71), helpstring("Creates a new Record Set containing all the current values of this one with the virtual columns specified")]
        ///HRESULT ConstituteRecordSet ([in] IStringCollection* pColumns, [in] IVirtualColumnCollection* pRequestedVirtualCols, [out, retval] ITypedRecordSet** pVal);
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ITypedRecordSet ConstituteRecordSet([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IStringCollection pColumns, 
                                            [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IVirtualColumnCollection pRequestedVirtualCols);
    }

    /// <summary>
    /// The AutoCopyColumn pair is declared as SpecialName methods rather than a property, so C#
    /// code calls set_AutoCopyColumn and get_AutoCopyColumn directly. Both sides carry an explicit
    /// VariantBool. The DocumentColumn indexer takes its emitted name from IndexerName and has both
    /// a getter and a setter. Member order fixes the table slots.
    /// </summary>
    [System.Runtime.InteropServices.Guid("BAB33B8B-C907-4386-9354-9478477033D7")]
    [System.Runtime.InteropServices.InterfaceType((System.Int16)1)]
    [System.Runtime.InteropServices.ComImport()]
    public interface IVirtualRowRecordSet
    {
        /// <summary>
        /// MIDL signature: [id(0x00000000), propget, helpcontext(0x00002a04), helpstring("Pass value into field specified, and return what a get would return.")]
        ///HRESULT DocumentColumn ([in] CFormDescriptionMetaColumnEnum mce, [out, retval, satype("BSTR")] BSTR* pbstrValue);
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("DocumentColumn")]
        [System.Runtime.InteropServices.DispId(0x60010000)]
        string this[[System.Runtime.InteropServices.In] FormDescriptionMetaColumnEnum mce]
        {
            // The BSTR is copied and freed by the marshaler, and a null BSTR comes back as null.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // A null string is sent as a null BSTR, which the callee sees differently from an
            // empty one.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// MIDL signature: [id(0x00000001), propget, helpcontext(0x00002a0b), helpstring("Note significances of document columns")]
        ///HRESULT AutoFillDocColumns ([out, retval] VARIANT_BOOL* );
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60010002)]
        bool AutoFillDocColumns
        {
            // This is VARIANT_BOOL by default.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter is a propput, and a failed HRESULT surfaces as an exception.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        
        /// <summary>
        /// MIDL signature: [id(0x00000002), helpcontext(0x00002a14), helpstring("Update all document columns before saving a recordset")]
        ///HRESULT UpdateDocumentColumns ();
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void UpdateDocumentColumns();
        
        /// <summary>
        /// MIDL signature: [id(0x00000000), propput, helpcontext(0x00002a20), helpstring("Set a document column so it is copied to new rows, instead of data from the old row")]
        ///HRESULT AutoCopyColumn ([in] VARIANT vtColumn, [in] VARIANT_BOOL pvbAutoCopy);
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        void set_AutoCopyColumn([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtColumn, 
                                [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.VariantBool)] bool pvbAutoCopy);
        
        /// <summary>
        /// MIDL signature: [id(0x00000000), propget, helpcontext(0x00002a21), helpstring("Get a document columns autocopy status")]
        ///HRESULT AutoCopyColumn ([in] VARIANT vtColumn, [out, retval] VARIANT_BOOL* pvbAutoCopy);
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.VariantBool)]
        bool get_AutoCopyColumn([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtColumn);
        
        /// <summary>
        /// MIDL signature: [id(0x00000004), helpcontext(0x00002a24), helpstring("Turns off copy status on all document columns")]
        ///HRESULT ClearAllAutoCopy ();
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ClearAllAutoCopy();
        
        /// <summary>
        /// MIDL signature: [id(0x00000005), helpcontext(0x00002a27), helpstring("Copies existing record data to a new row in form suitable for coping during an update")]
        ///HRESULT CopyRecordToNewRow ([in] ITypedRecord* pRecord);
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CopyRecordToNewRow([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ITypedRecord pRecord);
    }

    /// <summary>
    /// GetItem returns both results through out parameters. The word is a callee-allocated BSTR
    /// that the marshaler frees after copying it into a string, and the count is a 32-bit int. C#
    /// requires a variable for both at the call site even when only one is wanted, and a discard
    /// (out _) serves for the unused one. Member order fixes the table slots.
    /// </summary>
    [System.Runtime.InteropServices.Guid("1F8519A2-5CD2-42E4-8B84-624677D4F058")]
    [System.Runtime.InteropServices.InterfaceType((System.Int16)1)]
    [System.Runtime.InteropServices.TypeLibType((System.Int16)256)]
    [System.Runtime.InteropServices.ComImport()]
    public interface IVocabList
    {
        /// <summary>
        /// MIDL signature: [id(0x00000001), propget, helpcontext(0x00002af8), helpstring("Returns the number of words in the vocablist")]
        ///HRESULT Count ([out, retval] long* );
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60010000)]
        int Count {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]get;}
        
        /// <summary>
        /// MIDL signature: [helpcontext(0x00002af9), helpstring("Returns the text and occurance count of the specified entry")]
        ///HRESULT GetItem ([in] long lItem, [out, satype("BSTR")] BSTR* strWord, [out] long* lCount);
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetItem([System.Runtime.InteropServices.In] int lItem, 
                     [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string strWord, 
                     out int lCount);
    }

	#endregion
}
