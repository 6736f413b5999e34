namespace VELRONOR
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    #region 'IPermissionReader2' wrapper interface
    /// <summary>
    /// Wrapper for COM interface <see cref="IPermissionReader2"/>.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation), 
     Guid("FAC087F2-0FD0-4B25-A3EE-86E33BDB7D89"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPermissionReader2 : IPermissionReader {
        
        /// <summary>
        /// Wrapper method for method <c>IPermissionReader2.GetTablePermissions</c>.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Original IDL declaration for the method: <c>HRESULT IPermissionReader2.GetTablePermissions([out,retval] ITablePermissionContainer** ppVal);</c>.
        /// </para>
        /// <para>
        /// The return type of the wrapped method has been modfied. The return value is now returned as return value instead as output parameter.
        /// </para>
        /// </remarks>
        /// <returns>The returned value (System.Runtime.InteropServices.UnmanagedType.Interface)<see cref="SLTDATA.ITablePermissionContainer"/>.</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new VELRONOR.ITablePermissionContainer GetTablePermissions();
        
        /// <summary>
        /// Wrapper method for method <c>IPermissionReader2.GetFieldPermissions</c>.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Original IDL declaration for the method: <c>HRESULT IPermissionReader2.GetFieldPermissions([in] BSTR strTable,[out,retval] IFieldPermissionContainer** ppVal);</c>.
        /// </para>
        /// <para>
        /// The return type of the wrapped method has been modfied. The return value is now returned as return value instead as output parameter.
        /// </para>
        /// </remarks>
        /// <param name="strTable">The method parameter corresponds to the native parameter <c>IPermissionReader2.GetFieldPermissions:strTable</c>,
        /// see <see cref="SLTDATA.IPermissionReader2"/> for more information.</param>
        /// <returns>The returned value (System.Runtime.InteropServices.UnmanagedType.Interface)<see cref="SLTDATA.IFieldPermissionContainer"/>.</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new VELRONOR.IFieldPermissionContainer GetFieldPermissions([In, MarshalAs(UnmanagedType.BStr)] string strTable);
        
        /// <summary>
        /// Wrapper method for method <c>IPermissionReader2.GetCasePermissions</c> native returnvalue <see cref="SLTDATA.CasePermissionEnum"/> declaration.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        new VELRONOR.CasePermissionEnum GetCasePermissions();
    }
    #endregion
    
    #region 'IPleadingsIndexer' wrapper interface
    /// <summary>
    /// Wrapper for COM interface <see cref="IPleadingsIndexer"/>.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation), 
     InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("15216A53-BE56-4DCC-BF34-9C281B5799F8")]
    public interface IPleadingsIndexer : IFullTextIndexer {
        
        /// <summary>
        /// Wrapper method for method <c>IPleadingsIndexer.IsIndexed</c>.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        new bool IsIndexed();
        
        /// <summary>
        /// Wrapper method for method <c>IPleadingsIndexer.NeedsIndexing</c>.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        new bool NeedsIndexing();
        
        /// <summary>
        /// Wrapper method for method <c>IPleadingsIndexer.IndexIncrementally</c>.
        /// </summary>
        /// <remarks>
        /// Original IDL declaration for the method: <c>HRESULT IPleadingsIndexer.IndexIncrementally([in] ILog* pLog);</c>.
        /// </remarks>
        /// <param name="pLog">The method parameter corresponds to the native parameter <c>IPleadingsIndexer.IndexIncrementally:pLog</c>,
        /// see <see cref="SLTDATA.IPleadingsIndexer"/> for more information.</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void IndexIncrementally([In, MarshalAs(UnmanagedType.Interface)] VELRONOR.ILog pLog);
        
        /// <summary>
        /// Wrapper method for method <c>IPleadingsIndexer.IndexAll</c>.
        /// </summary>
        /// <remarks>
        /// Original IDL declaration for the method: <c>HRESULT IPleadingsIndexer.IndexAll([in] ILog* pLog);</c>.
        /// </remarks>
        /// <param name="pLog">The method parameter corresponds to the native parameter <c>IPleadingsIndexer.IndexAll:pLog</c>,
        /// see <see cref="SLTDATA.IPleadingsIndexer"/> for more information.</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void IndexAll([In, MarshalAs(UnmanagedType.Interface)] VELRONOR.ILog pLog);
        
        /// <summary>
        /// Wrapper method for method <c>IPleadingsIndexer.SetFoldersToIndex</c>.
        /// </summary>
        /// <remarks>
        /// Original IDL declaration for the method: <c>
        /// HRESULT IPleadingsIndexer.SetFoldersToIndex([in] ISLTPropertyBag* pFoldersToAdd);
        /// </c>.
        /// </remarks>
        /// <param name="pFoldersToAdd">The method parameter corresponds to the native parameter <c>IPleadingsIndexer.SetFoldersToIndex:pFoldersToAdd</c>,
        /// see <see cref="SLTDATA.IPleadingsIndexer"/> for more information.</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void SetFoldersToIndex([In, MarshalAs(UnmanagedType.Interface)] VELRONOR.ISLTPropertyBag pFoldersToAdd);
        
        /// <summary>
        /// Wrapper method for method <c>IPleadingsIndexer.RemoveFoldersFromIndex</c>.
        /// </summary>
        /// <remarks>
        /// Original IDL declaration for the method: <c>
        /// HRESULT IPleadingsIndexer.RemoveFoldersFromIndex([in] IStringCollection* pFoldersToRemove,[in] ILog* pLog);
        /// </c>.
        /// </remarks>
        /// <param name="pFoldersToRemove">The method parameter corresponds to the native parameter <c>IPleadingsIndexer.RemoveFoldersFromIndex:pFoldersToRemove</c>,
        /// see <see cref="SLTDATA.IPleadingsIndexer"/> for more information.</param>
        /// <param name="pLog">The method parameter corresponds to the native parameter <c>IPleadingsIndexer.RemoveFoldersFromIndex:pLog</c>,
        /// see <see cref="SLTDATA.IPleadingsIndexer"/> for more information.</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void RemoveFoldersFromIndex([In, MarshalAs(UnmanagedType.Interface)] VELRONOR.IStringCollection pFoldersToRemove, [In, MarshalAs(UnmanagedType.Interface)] VELRONOR.ILog pLog);
        
        /// <summary>
        /// Wrapper method for method <c>IPleadingsIndexer.GetSearchResults</c>.
        /// </summary>
        /// <remarks>
        /// Original IDL declaration for the method: <c>
        /// HRESULT IPleadingsIndexer.GetSearchResults([in] BSTR strQuery,[in] IStringCollection* pFoldersToSearch,[out] IStringCollection** ppFilesFound);
        /// </c>.
        /// </remarks>
        /// <param name="strQuery">The method parameter corresponds to the native parameter <c>IPleadingsIndexer.GetSearchResults:strQuery</c>,
        /// see <see cref="SLTDATA.IPleadingsIndexer"/> for more information.</param>
        /// <param name="pFoldersToSearch">The method parameter corresponds to the native parameter <c>IPleadingsIndexer.GetSearchResults:pFoldersToSearch</c>,
        /// see <see cref="SLTDATA.IPleadingsIndexer"/> for more information.</param>
        /// <param name="ppFilesFound">The method parameter corresponds to the native parameter <c>IPleadingsIndexer.GetSearchResults:ppFilesFound</c>,
        /// see <see cref="SLTDATA.IPleadingsIndexer"/> for more information.</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void GetSearchResults([In, MarshalAs(UnmanagedType.BStr)] string strQuery, [In, MarshalAs(UnmanagedType.Interface)] VELRONOR.IStringCollection pFoldersToSearch, [MarshalAs(UnmanagedType.Interface)] out VELRONOR.IStringCollection ppFilesFound);
    }
    #endregion
    
    #region 'IPleadingsIndexer0' wrapper interface
    /// <summary>
    /// Wrapper for COM interface <see cref="IPleadingsIndexer0"/>.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation), 
     Guid("79E7F234-A907-4DA5-83E4-F469D54C0468"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPleadingsIndexer0 : IFullTextIndexer0 {
        
        /// <summary>
        /// Wrapper method for method <c>IPleadingsIndexer0.IsIndexed</c>.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        new bool IsIndexed();
        
        /// <summary>
        /// Wrapper method for method <c>IPleadingsIndexer0.NeedsIndexing</c>.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        new bool NeedsIndexing();
        
        /// <summary>
        /// Wrapper method for method <c>IPleadingsIndexer0.IndexIncrementally</c>.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void IndexIncrementally();
        
        /// <summary>
        /// Wrapper method for method <c>IPleadingsIndexer0.IndexAll</c>.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void IndexAll();
        
        /// <summary>
        /// Wrapper method for method <c>IPleadingsIndexer0.SetFoldersToIndex</c>.
        /// </summary>
        /// <remarks>
        /// Original IDL declaration for the method: <c>
        /// HRESULT IPleadingsIndexer0.SetFoldersToIndex([in] ISLTPropertyBag* pFoldersToAdd);
        /// </c>.
        /// </remarks>
        /// <param name="pFoldersToAdd">The method parameter corresponds to the native parameter <c>IPleadingsIndexer0.SetFoldersToIndex:pFoldersToAdd</c>,
        /// see <see cref="SLTDATA.IPleadingsIndexer0"/> for more information.</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void SetFoldersToIndex([In, MarshalAs(UnmanagedType.Interface)] VELRONOR.ISLTPropertyBag pFoldersToAdd);
        
        /// <summary>
        /// Wrapper method for method <c>IPleadingsIndexer0.RemoveFoldersFromIndex</c>.
        /// </summary>
        /// <remarks>
        /// Original IDL declaration for the method: <c>
        /// HRESULT IPleadingsIndexer0.RemoveFoldersFromIndex([in] IStringCollection* pFoldersToRemove);
        /// </c>.
        /// </remarks>
        /// <param name="pFoldersToRemove">The method parameter corresponds to the native parameter <c>IPleadingsIndexer0.RemoveFoldersFromIndex:pFoldersToRemove</c>,
        /// see <see cref="SLTDATA.IPleadingsIndexer0"/> for more information.</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void RemoveFoldersFromIndex([In, MarshalAs(UnmanagedType.Interface)] VELRONOR.IStringCollection pFoldersToRemove);
        
        /// <summary>
        /// Wrapper method for method <c>IPleadingsIndexer0.GetSearchResults</c>.
        /// </summary>
        /// <remarks>
        /// Original IDL declaration for the method: <c>
        /// HRESULT IPleadingsIndexer0.GetSearchResults([in] BSTR strQuery,[in] IStringCollection* pFoldersToSearch,[out] IStringCollection** ppFilesFound);
        /// </c>.
        /// </remarks>
        /// <param name="strQuery">The method parameter corresponds to the native parameter <c>IPleadingsIndexer0.GetSearchResults:strQuery</c>,
        /// see <see cref="SLTDATA.IPleadingsIndexer0"/> for more information.</param>
        /// <param name="pFoldersToSearch">The method parameter corresponds to the native parameter <c>IPleadingsIndexer0.GetSearchResults:pFoldersToSearch</c>,
        /// see <see cref="SLTDATA.IPleadingsIndexer0"/> for more information.</param>
        /// <param name="ppFilesFound">The method parameter corresponds to the native parameter <c>IPleadingsIndexer0.GetSearchResults:ppFilesFound</c>,
        /// see <see cref="SLTDATA.IPleadingsIndexer0"/> for more information.</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void GetSearchResults([In, MarshalAs(UnmanagedType.BStr)] string strQuery, [In, MarshalAs(UnmanagedType.Interface)] VELRONOR.IStringCollection pFoldersToSearch, [MarshalAs(UnmanagedType.Interface)] out VELRONOR.IStringCollection ppFilesFound);
    }
    #endregion
    
    #region 'IPreliminaryProductionSet' wrapper interface
    /// <summary>
    /// Wrapper for COM interface <see cref="IPreliminaryProductionSet"/>.
    /// </summary>
    [ComImport, Guid("95B10D85-F3EF-4A75-9122-F2B6E4732D1C"), 
     TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPreliminaryProductionSet : IRenumberingProductionSet {
        
        /// <summary>
        /// Getter wrapper method for method <c>IPreliminaryProductionSet.Summary</c>.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Original IDL declaration: <c>[id(0x60010000)]
        /// HRESULT Summary([out,retval] IProductionSetSummary** ppVal);</c>.
        /// </para>
        /// <para>
        /// The return type of the wrapped method has been modfied. The return value is now returned as return value instead as output parameter.
        /// </para>
        /// </remarks>
        /// <returns>The returned value (System.Runtime.InteropServices.UnmanagedType.Interface)<see cref="SLTDATA.IProductionSetSummary"/>.</returns>
        [DispId(0x60010000)]
        new VELRONOR.IProductionSetSummary Summary {
            // Because the interface is IUnknown-based, calls go through vtable slots assigned in
            // declaration order, and the DispId is not used to find the method. Every member here
            // is marked new because the base interface declares the same signature. The runtime
            // lays out a ComImport interface's slots from its own declarations, so the base
            // members are repeated here in front of the ones this interface adds. Summary is slot
            // 3, after the three IUnknown slots. Inserting, removing or reordering any member
            // shifts every slot after it. A failing HRESULT surfaces as an exception, and a null
            // interface pointer comes back as null.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Getter wrapper method for method <c>IPreliminaryProductionSet.Columns</c>.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Original IDL declaration: <c>[id(0x60010001)]
        /// HRESULT Columns([out,retval] IStringCollection** ppVal);</c>.
        /// </para>
        /// <para>
        /// The return type of the wrapped method has been modfied. The return value is now returned as return value instead as output parameter.
        /// </para>
        /// </remarks>
        /// <returns>The returned value (System.Runtime.InteropServices.UnmanagedType.Interface)<see cref="SLTDATA.IStringCollection"/>.</returns>
        [DispId(0x60010001)]
        new VELRONOR.IStringCollection Columns {
            // This is slot 4, mirroring Columns in IProductionSet. A null interface pointer comes
            // back as null.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Getter wrapper property method for method <c>IPreliminaryProductionSet.ProductionNumberForRow</c>.
        /// </summary>
        /// <remarks>
        /// Original IDL declaration for the method: <c>[id(0x60010002)]
        /// HRESULT ProductionNumberForRow([in] ITypedRecordSet* pRS,[out,retval] BSTR* pVal);</c>.
        /// </remarks>
        /// <param name="pRS">The method parameter corresponds to the native parameter <c>IPreliminaryProductionSet.ProductionNumberForRow:pRS</c>,
        /// see <see cref="SLTDATA.IPreliminaryProductionSet"/> for more information.</param>
        /// <returns>The parameter <c>IPreliminaryProductionSet.ProductionNumberForRow:pVal</c>
        /// (<c>[out,retval] BSTR* pVal</c>).</returns>
        [IndexerName("ProductionNumberForRow")]
        [DispId(0x60010002)]
        string this[[In, MarshalAs(UnmanagedType.Interface)] VELRONOR.ITypedRecordSet pRS] {
            // IndexerName makes the compiler emit this getter as get_ProductionNumberForRow, so
            // the metadata name matches the native method. Only a getter is declared, so the
            // indexer fills exactly one slot, slot 5. ProductionTypeForRow takes the same single
            // ITypedRecordSet argument, and a C# type cannot hold two indexers with the same
            // parameter list. That is why that member below is a plain SpecialName method named
            // get_ProductionTypeForRow rather than a second indexer.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Getter wrapper method for method <c>IPreliminaryProductionSet.ProductionTypeForRow</c>.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Original IDL declaration: <c>
        /// HRESULT ProductionTypeForRow([in] ITypedRecordSet* pRS,[out,retval] DocumentProductionTypeEnum* peProductionType);</c>.
        /// </para>
        /// <para>
        /// The return type of the wrapped method has been modfied. The return value is now returned as return value instead as output parameter.
        /// </para>
        /// </remarks>
        /// <param name="pRS">The method parameter corresponds to the native parameter <c>IPreliminaryProductionSet.ProductionTypeForRow:pRS</c>,
        /// see <see cref="SLTDATA.IPreliminaryProductionSet"/> for more information.</param>
        /// <returns>The returned value <see cref="SLTDATA.DocumentProductionTypeEnum"/>.</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        new VELRONOR.DocumentProductionTypeEnum get_ProductionTypeForRow([In, MarshalAs(UnmanagedType.Interface)] VELRONOR.ITypedRecordSet pRS);
        
        /// <summary>
        /// Wrapper method for method <c>IPreliminaryProductionSet.IsRowInProductionSet</c>.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        new bool IsRowInProductionSet([In, MarshalAs(UnmanagedType.Interface)] VELRONOR.ITypedRecordSet pRS);
        
        /// <summary>
        /// Getter wrapper method for method <c>IPreliminaryProductionSet.IsChanged</c>.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Original IDL declaration: <c>[id(0x60010005)]
        /// HRESULT IsChanged([out,retval] VARIANT_BOOL* pVal);</c>.
        /// </para>
        /// <para>
        /// The return type of the wrapped method has been modfied. The return value is now returned as return value instead as output parameter.
        /// </para>
        /// </remarks>
        /// <returns>The returned value <see cref="bool"/>.</returns>
        [DispId(0x60010005)]
        new bool IsChanged {
            // No MarshalAs is needed here. In COM interface methods a bool return is marshalled as
            // VARIANT_BOOL by default, which matches the IDL. Marking it UnmanagedType.Bool would
            // read a four-byte value where the native side writes a two-byte one. This is slot 8.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Getter wrapper method for method <c>IPreliminaryProductionSet.DefaultDocumentProductionType</c>.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Original IDL declaration: <c>[id(0x60010006)]
        /// HRESULT DefaultDocumentProductionType([out,retval] DocumentProductionTypeEnum* pVal);</c>.
        /// </para>
        /// <para>
        /// The return type of the wrapped method has been modfied. The return value is now returned as return value instead as output parameter.
        /// </para>
        /// </remarks>
        /// <returns>The returned value <see cref="SLTDATA.DocumentProductionTypeEnum"/>.</returns>
        [DispId(0x60010006)]
        new VELRONOR.DocumentProductionTypeEnum DefaultDocumentProductionType {
            // The enum crosses as its underlying integer type, so the managed enum must keep the
            // same width as the native one. A number the managed enum does not name still comes
            // through as a cast value rather than failing. The getter is in slot 9, and its setter
            // is declared separately further down.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Wrapper method for method <c>IPreliminaryProductionSet.SetProductionNumberForRow</c>.
        /// </summary>
        /// <remarks>
        /// Original IDL declaration: <c>
        /// HRESULT SetProductionNumberForRow([in] ITypedRecordSet* pRS,[in] BSTR strProductionNo);</c>.
        /// </remarks>
        /// <param name="pRS">The method parameter corresponds to the native parameter <c>IPreliminaryProductionSet.SetProductionNumberForRow:pRS</c>,
        /// see <see cref="SLTDATA.IPreliminaryProductionSet"/> for more information.</param>
        /// <param name="strProductionNo">The method parameter corresponds to the native parameter <c>IPreliminaryProductionSet.SetProductionNumberForRow:strProductionNo</c>,
        /// see <see cref="SLTDATA.IPreliminaryProductionSet"/> for more information.</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void SetProductionNumberForRow([In, MarshalAs(UnmanagedType.Interface)] VELRONOR.ITypedRecordSet pRS, [In, MarshalAs(UnmanagedType.BStr)] string strProductionNo);
        
        /// <summary>
        /// Setter wrapper method for method <c>IPreliminaryProductionSet.DefaultDocumentProductionType</c>.
        /// </summary>
        /// <remarks>
        /// Original IDL declaration: <c>[id(0x60020001)]
        /// HRESULT DefaultDocumentProductionType([in] DocumentProductionTypeEnum pVal);</c>.
        /// </remarks>
        [DispId(0x60020001)]
        new VELRONOR.DocumentProductionTypeEnum DefaultDocumentProductionType_2 {
            // This setter is declared as its own setter-only property instead of a set accessor on
            // DefaultDocumentProductionType. Each accessor takes one vtable slot in declaration
            // order, and this one has to come after SetProductionNumberForRow rather than right
            // after the getter. Counting QueryInterface, AddRef and Release as slots 0 to 2, it
            // lands in slot 11. Merging it into the getter's property would move it and every
            // member after it, so SetProductionTypeForRow, RemoveAll and the row methods would
            // reach the wrong native entries. The enum value is passed by value as its underlying
            // integer.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// Wrapper method for method <c>IPreliminaryProductionSet.SetProductionTypeForRow</c>.
        /// </summary>
        /// <remarks>
        /// Original IDL declaration: <c>
        /// HRESULT SetProductionTypeForRow([in] ITypedRecordSet* pRS,[in] DocumentProductionTypeEnum eProductionType);</c>.
        /// </remarks>
        /// <param name="pRS">The method parameter corresponds to the native parameter <c>IPreliminaryProductionSet.SetProductionTypeForRow:pRS</c>,
        /// see <see cref="SLTDATA.IPreliminaryProductionSet"/> for more information.</param>
        /// <param name="eProductionType">The method parameter corresponds to the native parameter <c>IPreliminaryProductionSet.SetProductionTypeForRow:eProductionType</c>,
        /// see <see cref="SLTDATA.IPreliminaryProductionSet"/> for more information.</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void SetProductionTypeForRow([In, MarshalAs(UnmanagedType.Interface)] VELRONOR.ITypedRecordSet pRS, [In] VELRONOR.DocumentProductionTypeEnum eProductionType);
        
        /// <summary>
        /// Wrapper method for method <c>IPreliminaryProductionSet.RemoveAll</c>.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void RemoveAll();
        
        /// <summary>
        /// Wrapper method for method <c>IPreliminaryProductionSet.AddCurrentRow</c>.
        /// </summary>
        /// <remarks>
        /// Original IDL declaration: <c>
        /// HRESULT AddCurrentRow([in] ITypedRecordSet* pRS);</c>.
        /// </remarks>
        /// <param name="pRS">The method parameter corresponds to the native parameter <c>IPreliminaryProductionSet.AddCurrentRow:pRS</c>,
        /// see <see cref="SLTDATA.IPreliminaryProductionSet"/> for more information.</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void AddCurrentRow([In, MarshalAs(UnmanagedType.Interface)] VELRONOR.ITypedRecordSet pRS);
        
        /// <summary>
        /// Wrapper method for method <c>IPreliminaryProductionSet.RemoveCurrentRow</c>.
        /// </summary>
        /// <remarks>
        /// Original IDL declaration: <c>
        /// HRESULT RemoveCurrentRow([in] ITypedRecordSet* pRS);</c>.
        /// </remarks>
        /// <param name="pRS">The method parameter corresponds to the native parameter <c>IPreliminaryProductionSet.RemoveCurrentRow:pRS</c>,
        /// see <see cref="SLTDATA.IPreliminaryProductionSet"/> for more information.</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void RemoveCurrentRow([In, MarshalAs(UnmanagedType.Interface)] VELRONOR.ITypedRecordSet pRS);
        
        /// <summary>
        /// Wrapper method for method <c>IPreliminaryProductionSet.AddAllRowsToProductionSet</c>.
        /// </summary>
        /// <remarks>
        /// Original IDL declaration: <c>
        /// HRESULT AddAllRowsToProductionSet([in] ITypedRecordSet* pRS);</c>.
        /// </remarks>
        /// <param name="pRS">The method parameter corresponds to the native parameter <c>IPreliminaryProductionSet.AddAllRowsToProductionSet:pRS</c>,
        /// see <see cref="SLTDATA.IPreliminaryProductionSet"/> for more information.</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void AddAllRowsToProductionSet([In, MarshalAs(UnmanagedType.Interface)] VELRONOR.ITypedRecordSet pRS);
    }
    #endregion
    
    #region 'IProductionInfo' wrapper interface
    /// <summary>
    /// Wrapper for COM interface <see cref="IProductionInfo"/>.
    /// </summary>
    [ComImport, Guid("3C534256-6C17-4D11-9F85-BFDDC74A0779"), 
     TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IProductionInfo {
        
        /// <summary>
        /// Getter wrapper method for method <c>IProductionInfo.ProductionSetID</c>.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Original IDL declaration: <c>[id(0x60010000)]
        /// HRESULT ProductionSetID([out,retval] BSTR* pVal);</c>.
        /// </para>
        /// <para>
        /// The return type of the wrapped method has been modfied. The return value is now returned as return value instead as output parameter.
        /// </para>
        /// </remarks>
        /// <returns>The returned value <see cref="string"/>.</returns>
        [DispId(0x60010000)]
        string ProductionSetID {
            // This interface has no base interface, so its slots start right after QueryInterface,
            // AddRef and Release, and this getter is slot 3. The returned BSTR is copied into a
            // managed string and released by the marshaller. A null BSTR becomes null, not an
            // empty string, so callers should expect null.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Getter wrapper method for method <c>IProductionInfo.Title</c>.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Original IDL declaration: <c>[id(0x60010001)]
        /// HRESULT Title([out,retval] BSTR* pVal);</c>.
        /// </para>
        /// <para>
        /// The return type of the wrapped method has been modfied. The return value is now returned as return value instead as output parameter.
        /// </para>
        /// </remarks>
        /// <returns>The returned value <see cref="string"/>.</returns>
        [DispId(0x60010001)]
        string Title {
            // This is slot 4, between ProductionSetID and Description. The BSTR is handled the
            // same way as for ProductionSetID, and a null result stays null.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Getter wrapper method for method <c>IProductionInfo.Description</c>.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Original IDL declaration: <c>[id(0x60010002)]
        /// HRESULT Description([out,retval] BSTR* pVal);</c>.
        /// </para>
        /// <para>
        /// The return type of the wrapped method has been modfied. The return value is now returned as return value instead as output parameter.
        /// </para>
        /// </remarks>
        /// <returns>The returned value <see cref="string"/>.</returns>
        [DispId(0x60010002)]
        string Description {
            // This is slot 5. Moving it changes which native getter Description and the members
            // after it call.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Getter wrapper method for method <c>IProductionInfo.BriefcaseID</c>.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Original IDL declaration: <c>[id(0x60010003)]
        /// HRESULT BriefcaseID([out,retval] BSTR* pVal);</c>.
        /// </para>
        /// <para>
        /// The return type of the wrapped method has been modfied. The return value is now returned as return value instead as output parameter.
        /// </para>
        /// </remarks>
        /// <returns>The returned value <see cref="string"/>.</returns>
        [DispId(0x60010003)]
        string BriefcaseID {
            // This is slot 6. The string is copied from the BSTR, and a null BSTR is returned as
            // null.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Getter wrapper method for method <c>IProductionInfo.ProducedBy</c>.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Original IDL declaration: <c>[id(0x60010004)]
        /// HRESULT ProducedBy([out,retval] BSTR* pVal);</c>.
        /// </para>
        /// <para>
        /// The return type of the wrapped method has been modfied. The return value is now returned as return value instead as output parameter.
        /// </para>
        /// </remarks>
        /// <returns>The returned value <see cref="string"/>.</returns>
        [DispId(0x60010004)]
        string ProducedBy {
            // This is slot 7. The BSTR is handled the same way as for the other string getters of
            // this interface.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Getter wrapper method for method <c>IProductionInfo.ProducedTo</c>.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Original IDL declaration: <c>[id(0x60010005)]
        /// HRESULT ProducedTo([out,retval] BSTR* pVal);</c>.
        /// </para>
        /// <para>
        /// The return type of the wrapped method has been modfied. The return value is now returned as return value instead as output parameter.
        /// </para>
        /// </remarks>
        /// <returns>The returned value <see cref="string"/>.</returns>
        [DispId(0x60010005)]
        string ProducedTo {
            // This is slot 8, immediately before ProductionType. Adding any member above it would
            // shift this slot and the enum getter that follows.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Getter wrapper method for method <c>IProductionInfo.ProductionType</c> native returnvalue <see cref="SLTDATA.ProductionTypeEnum"/> declaration.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Original IDL declaration: <c>[id(0x60010006)]
        /// HRESULT ProductionType([out,retval] ProductionTypeEnum* pVal);</c>.
        /// </para>
        /// <para>
        /// The return type of the wrapped method has been modfied. The return value is now returned as return value instead as output parameter.
        /// </para>
        /// </remarks>
        /// <returns>The returned value <see cref="SLTDATA.ProductionTypeEnum"/>.</returns>
        [DispId(0x60010006)]
        VELRONOR.ProductionTypeEnum ProductionType {
            // The enum is read as its underlying integer. A value outside the named members is
            // returned as a bare number rather than causing an error. This getter is slot 9 and
            // closes the interface.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
    #endregion
    
    #region 'IProductionRecordSet' wrapper interface
    /// <summary>
    /// Wrapper for COM interface <see cref="IProductionRecordSet"/>.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation), 
     InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("0E8515F1-27CE-4ECA-A794-EBA2C27D03E6")]
    public interface IProductionRecordSet {
        
        /// <summary>
        /// Getter wrapper method for method <c>IProductionRecordSet.ProductionSet</c>.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Original IDL declaration: <c>[id(0x60010000),propget]
        /// HRESULT ProductionSet([out,retval] IProductionSet** ppVal);</c>.
        /// </para>
        /// <para>
        /// The return type of the wrapped method has been modfied. The return value is now returned as return value instead as output parameter.
        /// </para>
        /// </remarks>
        /// <returns>The returned value (System.Runtime.InteropServices.UnmanagedType.Interface)<see cref="SLTDATA.IProductionSet"/>.</returns>
        [DispId(0x60010000)]
        VELRONOR.IProductionSet ProductionSet {
            // The getter and setter each take a vtable slot: slot 3 for the getter and slot 4 for
            // the setter, after the three IUnknown slots. Dropping the setter or splitting the
            // pair into separate properties changes that layout. A failing HRESULT from either
            // accessor is raised as an exception rather than returned.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            // The value goes to native code as an interface pointer. Assigning null passes a null
            // pointer, and whether the native side accepts that is decided there, not here.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
    }
    #endregion
    
    #region 'IProductionSet' wrapper interface
    /// <summary>
    /// Wrapper for COM interface <see cref="IProductionSet"/>.
    /// </summary>
    [ComImport, Guid("5C1FA24D-8A22-4E9C-8408-B122A7F6D809"), 
     TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IProductionSet {
        
        /// <summary>
        /// Getter wrapper method for method <c>IProductionSet.Summary</c>.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Original IDL declaration: <c>[id(0x60010000)]
        /// HRESULT Summary([out,retval] IProductionSetSummary** ppVal);</c>.
        /// </para>
        /// <para>
        /// The return type of the wrapped method has been modfied. The return value is now returned as return value instead as output parameter.
        /// </para>
        /// </remarks>
        /// <returns>The returned value (System.Runtime.InteropServices.UnmanagedType.Interface)<see cref="SLTDATA.IProductionSetSummary"/>.</returns>
        [DispId(0x60010000)]
        VELRONOR.IProductionSetSummary Summary {
            // This interface is IUnknown-based with no base interface, so slots follow declaration
            // order starting at 3. Summary is slot 3, and the DispId is not what routes the call.
            // A null interface pointer from native code comes back as null, and a failing HRESULT
            // is raised as an exception.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Getter wrapper method for method <c>IProductionSet.Columns</c>.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Original IDL declaration: <c>[id(0x60010001)]
        /// HRESULT Columns([out,retval] IStringCollection** ppVal);</c>.
        /// </para>
        /// <para>
        /// The return type of the wrapped method has been modfied. The return value is now returned as return value instead as output parameter.
        /// </para>
        /// </remarks>
        /// <returns>The returned value (System.Runtime.InteropServices.UnmanagedType.Interface)<see cref="SLTDATA.IStringCollection"/>.</returns>
        [DispId(0x60010001)]
        VELRONOR.IStringCollection Columns {
            // This is slot 4. The returned collection is an interface reference owned through its
            // wrapper, and a null pointer is returned as null.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Getter wrapper property method for method <c>IProductionSet.ProductionNumberForRow</c>.
        /// </summary>
        /// <remarks>
        /// Original IDL declaration: <c>[id(0x60010002)]
        /// HRESULT ProductionNumberForRow([in] ITypedRecordSet* pRS,[out,retval] BSTR* pVal);</c>.
        /// </remarks>
        /// <param name="pRS">The method parameter corresponds to the native parameter <c>IProductionSet.ProductionNumberForRow:pRS</c>,
        /// see <see cref="SLTDATA.IProductionSet"/> for more information.</param>
        /// <returns>The parameter <c>IProductionSet.ProductionNumberForRow:pVal</c>
        /// (<c>[out,retval] BSTR* pVal</c>).</returns>
        [IndexerName("ProductionNumberForRow")]
        [DispId(0x60010002)]
        string this[[In, MarshalAs(UnmanagedType.Interface)] VELRONOR.ITypedRecordSet pRS] {
            // IndexerName gives the getter the native name get_ProductionNumberForRow, and
            // declaring only the getter keeps it to one slot, slot 5. ProductionTypeForRow takes
            // the same ITypedRecordSet argument, so it cannot also be an indexer and is declared
            // below as a SpecialName method. The returned BSTR is copied into a managed string,
            // and a null BSTR arrives as null rather than as an empty string.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Getter wrapper method for method <c>IProductionSet.ProductionTypeForRow</c>.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Original IDL declaration: <c>
        /// HRESULT ProductionTypeForRow([in] ITypedRecordSet* pRS,[out,retval] DocumentProductionTypeEnum* peProductionType);</c>.
        /// </para>
        /// <para>
        /// The return type of the wrapped method has been modfied. The return value is now returned as return value instead as output parameter.
        /// </para>
        /// </remarks>
        /// <param name="pRS">The method parameter corresponds to the native parameter <c>IProductionSet.ProductionTypeForRow:pRS</c>,
        /// see <see cref="SLTDATA.IProductionSet"/> for more information.</param>
        /// <returns>The returned value <see cref="SLTDATA.DocumentProductionTypeEnum"/>.</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        VELRONOR.DocumentProductionTypeEnum get_ProductionTypeForRow([In, MarshalAs(UnmanagedType.Interface)] VELRONOR.ITypedRecordSet pRS);
        
        /// <summary>
        /// Wrapper method for method <c>IProductionSet.IsRowInProductionSet</c>.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsRowInProductionSet([In, MarshalAs(UnmanagedType.Interface)] VELRONOR.ITypedRecordSet pRS);
        
        /// <summary>
        /// Getter wrapper method for method <c>IProductionSet.IsChanged</c>.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Original IDL declaration: <c>[id(0x60010005)]
        /// HRESULT IsChanged([out,retval] VARIANT_BOOL* pVal);</c>.
        /// </para>
        /// <para>
        /// The return type of the wrapped method has been modfied. The return value is now returned as return value instead as output parameter.
        /// </para>
        /// </remarks>
        /// <returns>The returned value <see cref="bool"/>.</returns>
        [DispId(0x60010005)]
        bool IsChanged {
            // As in the preliminary set, the default bool marshalling in a COM interface method is
            // VARIANT_BOOL, matching the IDL, so no MarshalAs is added. This getter sits in slot
            // 8, after IsRowInProductionSet.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Getter wrapper method for method <c>IProductionSet.DefaultDocumentProductionType</c>.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Original IDL declaration: <c>[id(0x60010006)]
        /// HRESULT DefaultDocumentProductionType([out,retval] DocumentProductionTypeEnum* pVal);</c>.
        /// </para>
        /// <para>
        /// The return type of the wrapped method has been modfied. The return value is now returned as return value instead as output parameter.
        /// </para>
        /// </remarks>
        /// <returns>The returned value <see cref="SLTDATA.DocumentProductionTypeEnum"/>.</returns>
        [DispId(0x60010006)]
        VELRONOR.DocumentProductionTypeEnum DefaultDocumentProductionType {
            // The enum is returned as its underlying integer, so its managed width must match the
            // native one. Values without a named member still arrive as plain numbers. This is
            // slot 9 and the last slot of the interface.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
    #endregion
}
