/*
 * Declares managed views of native COM interfaces so .NET code can call objects that keep sets of
 * marked rows, build and invert those sets, hold and store image markups, read messages and
 * message summaries, record metrics and report mobile user details. Each interface is bound to the
 * native one by its GUID, and the runtime reaches members through vtable slots in declaration
 * order, so members must not be reordered, added or removed here. Failing HRESULTs come back as
 * exceptions, and the native [out, retval] parameters become return values. IMarkSetBuilder hands
 * out IMarkSet objects for a table name; IMarkableRecordSet and IMarksetSearchField each hold one;
 * mark calls take the ITypedRecordSet they act on. IMarkupManager reads and writes
 * IMarkupContainer objects keyed by an IImageRecord plus an int index, and
 * IMessageSummaryCollection gives indexed and named access to IMessageSummary items.
 */
namespace VELRONOR {
    using System;
    
    
    /// <summary>
    /// Markset interface (not creatable)
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("D64140C7-4664-4FF7-90EA-EDAD9A67A5DE")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMarkSet {
        
        /// <summary>
        /// Property accessor for the <see langword="SourceTable" />
        ///            						property
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60010000)]
        string SourceTable {
            // Read-only. The native getter returns a BSTR, which the marshaler turns into a
            // managed string and then frees, so the caller gets an ordinary string and holds no
            // native memory; a null BSTR arrives as null. Because the interface is
            // InterfaceIsIUnknown, managed calls go through the vtable slot and the DispId
            // attribute plays no part in them; it only matters for tools that read the type
            // information.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Property accessor for the <see langword="AnyMarked" />
        ///            						property
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60010001)]
        bool AnyMarked {
            // A bool with no MarshalAs on a COM interface member marshals as VARIANT_BOOL, which
            // matches the native signature. This makes AnyMarked a single cheap test for an empty
            // set. Count, below, takes an int by reference: an IDL long is 32 bits, hence int, and
            // since int is blittable the marshaler pins the caller's variable and passes its
            // address. The caller sees whatever the native method writes there, even though the
            // parameter carries the In attribute.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Method<para>HRESULT IMarkSet::Count ([in/*Mapping: in*/] long*
        ///            pnoOfMarks)</para></summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Count([System.Runtime.InteropServices.In()] ref int lNumMarks);
        
        /// <summary>
        /// Method<para>HRESULT IMarkSet::RemoveAll ()</para></summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoveAll();
        
        /// <summary>
        /// Method<para>HRESULT IMarkSet::SetMarkForRow ([in/*Mapping: in*/]
        ///            ITypedRecordSet* pRS, [in/*Mapping: in*/] VARIANT_BOOL bMark)</para></summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetMarkForRow(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ITypedRecordSet pRS, 
                    [System.Runtime.InteropServices.In()] bool bMark);
        
        /// <summary>
        /// Method<para>HRESULT IMarkSet::ToggleMarkForRow ([in/*Mapping: in*/]
        ///            ITypedRecordSet* pRS)</para></summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ToggleMarkForRow([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ITypedRecordSet pRS);
        
        /// <summary>
        /// Method<para>HRESULT IMarkSet::IsCurrentRowMarked ([in/*Mapping:
        ///            in*/] ITypedRecordSet* pRS, [out/*Mapping: out retval*/] VARIANT_BOOL*
        ///            pbMarked)</para></summary>
        [System.Runtime.CompilerServices.IndexerName("IsCurrentRowMarked")]
        [System.Runtime.InteropServices.DispId(0x60010006)]
        bool this[[System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ITypedRecordSet pRS] {
            // The indexer is the IsCurrentRowMarked getter. IndexerName gives the emitted property
            // that name, so C# callers write markSet[recordSet] while other languages see the COM
            // name. The answer is about the row pRS is positioned on at the moment of the call,
            // which is also the row that SetMarkForRow and ToggleMarkForRow change, so moving the
            // record set between those calls changes which row is meant. The native VARIANT_BOOL
            // out value becomes the return value, and a failing HRESULT throws instead of
            // returning false.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Method<para>HRESULT IMarkSet::SetMarksForAllRows ([in/*Mapping:
        ///            in*/] ITypedRecordSet* pRS, [in/*Mapping: in*/] VARIANT_BOOL bMarked)</para></summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetMarksForAllRows(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ITypedRecordSet pRS, 
                    [System.Runtime.InteropServices.In()] bool bMarked);
        
        /// <summary>
        /// Method<para>HRESULT IMarkSet::ToggleMarksForAllRows ([in/*Mapping:
        ///            in*/] ITypedRecordSet* pRS)</para></summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ToggleMarksForAllRows([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ITypedRecordSet pRS);
    }
    
    /// <summary>
    /// MarkSet2 interface
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("B8C66388-4BC9-417E-88F4-2838BFCDB1FE")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMarkSet2 : IMarkSet {
        
        /// <summary>
        /// Property accessor for the <see langword="SourceTable" />
        ///            						property
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60010000)]
        new string SourceTable {
            // IMarkSet2 redeclares every IMarkSet member with new, in the same order, because a
            // ComImport interface takes no vtable slots from its managed base interface. The
            // runtime lays out slots only from the members the interface declares itself. Removing
            // or reordering these copies would shift SetMarksForAdjacentRows into another slot,
            // and calling it would run a different native method. The BStr return attribute has to
            // match the IMarkSet declaration for the same reason.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Property accessor for the <see langword="AnyMarked" />
        ///            						property
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60010001)]
        new bool AnyMarked {
            // Calling AnyMarked through an IMarkSet2 reference uses this declaration, and calling
            // it through IMarkSet uses the base one. Both reach the same native method because
            // their slot positions line up. A cast between the two interfaces performs a
            // QueryInterface on the underlying COM object, and it throws InvalidCastException when
            // the object does not answer for the requested GUID. An object built as IMarkSet alone
            // therefore cannot be used where IMarkSet2 is needed.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Method<para>HRESULT IMarkSet::Count ([in/*Mapping: in*/] long*
        ///            pnoOfMarks)</para></summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void Count([System.Runtime.InteropServices.In()] ref int lNumMarks);
        
        /// <summary>
        /// Method<para>HRESULT IMarkSet::RemoveAll ()</para></summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void RemoveAll();
        
        /// <summary>
        /// Method<para>HRESULT IMarkSet::SetMarkForRow ([in/*Mapping: in*/]
        ///            ITypedRecordSet* pRS, [in/*Mapping: in*/] VARIANT_BOOL bMark)</para></summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void SetMarkForRow(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ITypedRecordSet pRS, 
                    [System.Runtime.InteropServices.In()] bool bMark);
        
        /// <summary>
        /// Method<para>HRESULT IMarkSet::ToggleMarkForRow ([in/*Mapping: in*/]
        ///            ITypedRecordSet* pRS)</para></summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void ToggleMarkForRow([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ITypedRecordSet pRS);
        
        /// <summary>
        /// Method<para>HRESULT IMarkSet::IsCurrentRowMarked ([in/*Mapping:
        ///            in*/] ITypedRecordSet* pRS, [out/*Mapping: out retval*/] VARIANT_BOOL*
        ///            pbMarked)</para></summary>
        [System.Runtime.CompilerServices.IndexerName("IsCurrentRowMarked")]
        [System.Runtime.InteropServices.DispId(0x60010006)]
        new bool this[[System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ITypedRecordSet pRS] {
            // This is the same IsCurrentRowMarked indexer as in IMarkSet. It sits between
            // ToggleMarkForRow and SetMarksForAllRows to keep the slot order.
            // SetMarksForAdjacentRows, the one member new to IMarkSet2, takes a start position, a
            // row count, a MoveDirectionEnum and a mark flag, all passed by value. For a start of
            // 10 and a count of 3, the values 10, 3, the direction and the flag cross unchanged,
            // and the native side decides which rows they cover and what happens when the range
            // runs past either end.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Method<para>HRESULT IMarkSet::SetMarksForAllRows ([in/*Mapping:
        ///            in*/] ITypedRecordSet* pRS, [in/*Mapping: in*/] VARIANT_BOOL bMarked)</para></summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void SetMarksForAllRows(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ITypedRecordSet pRS, 
                    [System.Runtime.InteropServices.In()] bool bMarked);
        
        /// <summary>
        /// Method<para>HRESULT IMarkSet::ToggleMarksForAllRows ([in/*Mapping:
        ///            in*/] ITypedRecordSet* pRS)</para></summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void ToggleMarksForAllRows([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ITypedRecordSet pRS);
        
        /// <summary>
        /// Method<para>HRESULT IMarkSet2::SetMarksForAdjacentRows ([in/*Mapping:
        ///            in*/] ITypedRecordSet* pRS, [in/*Mapping: in*/] long lStartPosition,
        ///            [in/*Mapping: in*/] long lRowCount, [in/*Mapping: in*/] MoveDirectionEnum
        ///            eDirection, [in/*Mapping: in*/] VARIANT_BOOL bMarked)</para></summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetMarksForAdjacentRows(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ITypedRecordSet pRS, 
                    [System.Runtime.InteropServices.In()] int lStartPosition, 
                    [System.Runtime.InteropServices.In()] int lRowCount, 
                    [System.Runtime.InteropServices.In()] MoveDirectionEnum eDirection, 
                    [System.Runtime.InteropServices.In()] bool bMarked);
    }
    
    /// <summary>
    /// Markset builder interface
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("B719DB06-F7D3-49DC-965D-C39D775920F9")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    public interface IMarkSetBuilder {
        
        /// <summary>
        /// Method<para>HRESULT IMarkSetBuilder::IsTableMarkable
        ///            ([in/*Mapping: in*/] BSTR strTableName, [out/*Mapping: out
        ///            retval*/] VARIANT_BOOL* pVal)</para></summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsTableMarkable([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strTableName);
        
        /// <summary>
        /// Method<para>HRESULT IMarkSetBuilder::GetNewMarkSet ([in/*Mapping:
        ///            in*/] BSTR strTableName, [out/*Mapping: out retval*/] IMarkSet**
        ///            pVal)</para></summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IMarkSet GetNewMarkSet([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strTableName);
        
        /// <summary>
        /// Method<para>HRESULT IMarkSetBuilder::InvertMarks ([in/*Mapping:
        ///            in*/] IMarkSet* pInputMarks, [out/*Mapping: out retval*/] IMarkSet**
        ///            pVal)</para></summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IMarkSet InvertMarks([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IMarkSet pInputMarks);
    }
    
    /// <summary>
    /// IMarkSetBuilder0 interface
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("03FEEDC5-EADA-4E5F-AE8D-6839D81CABDF")]
    public interface IMarkSetBuilder0 {
        
        /// <summary>
        /// Method<para>HRESULT IMarkSetBuilder::IsTableMarkable
        ///            ([in/*Mapping: in*/] BSTR strTableName, [out/*Mapping: out
        ///            retval*/] VARIANT_BOOL* pVal)</para></summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsTableMarkable([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strTableName);
        
        /// <summary>
        /// Method<para>HRESULT IMarkSetBuilder::GetNewMarkSet ([in/*Mapping:
        ///            in*/] BSTR strTableName, [out/*Mapping: out retval*/] IMarkSet**
        ///            pVal)</para></summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IMarkSet GetNewMarkSet([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strTableName);
    }
    
    /// <summary>
    /// Interface of a recordset that allows marking
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("0951762C-E857-4E45-A1F3-03529624EFA5")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    public interface IMarkableRecordSet {
        
        /// <summary>
        /// Property IMarkableRecordSet::MarkSet
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60010000)]
        IMarkSet MarkSet {
            // The mark set is returned as an interface pointer, which the runtime wraps in a
            // runtime callable wrapper; a null pointer becomes null. The native side decides
            // whether this is the object the record set keeps or a new one. The getter and setter
            // share DispId 0x60010000, as COM property get and put pairs do.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            
            // The setter passes the wrapped IMarkSet pointer in. The [param: In] and Interface
            // attributes on the implicit value parameter make the marshaler hand over an IMarkSet
            // pointer rather than IUnknown or IDispatch. A managed class that implements IMarkSet
            // would be exposed to the native side through a COM callable wrapper.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// Property IMarkableRecordSet::MarkMode
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60010002)]
        MarkModeEnum MarkMode {
            // Enums marshal as their underlying integer. A MarkModeEnum value outside the declared
            // members therefore crosses unchanged, and the native side decides whether to accept
            // it.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            
            // Reset follows this setter in slot order. Setting the mode and calling Reset are
            // separate COM calls with separate HRESULTs, so if one throws, the effect of the other
            // stays in place.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Method<para>HRESULT IMarkableRecordSet::Reset ()</para></summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Reset();
    }
    
    /// <summary>
    /// IMarksetSearchField interface
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("1EFD0D20-340B-4468-BC00-F01CD2E52BA7")]
    public interface IMarksetSearchField : ISearchField {
        
        /// <summary>
        /// Property accessor for the <see langword="FilterType" />
        ///            						property
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60010000)]
        FilterTypeEnum FilterType {
            // FilterType is read-only through this interface, while MarkSet and SearchType below
            // can be read and written. A field's filter type can be inspected here but not
            // changed. The enum comes back as its integer value.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Property accessor for the <see langword="MarkSet" />
        ///            						property
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60020000)]
        IMarkSet MarkSet {
            // The getter returns the mark set this search field holds, wrapped like any other COM
            // interface pointer, or null when the native side returns none. The getter and setter
            // share DispId 0x60020000.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            
            // Assigning passes the IMarkSet pointer through unchanged. MarkSet and SearchType are
            // set by separate calls, so after only one of them has been assigned, the field holds
            // the new value next to the old value of the other.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// Property accessor for the <see langword="SearchType" />
        ///            						property
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60020002)]
        MarksetSearchTypeEnum SearchType {
            // Returns the search type as MarksetSearchTypeEnum, carried across as its integer
            // value.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            
            // Any integer cast to MarksetSearchTypeEnum is passed as is, and the native side
            // decides whether to accept it or return a failing HRESULT.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
    }
    
    /// <summary>
    /// MarkupContainer interface
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("E5C96042-3124-42F8-910D-A901274A9A0C")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    public interface IMarkupContainer {
        
        /// <summary>
        /// Property accessor for the <see langword="MarkupBLOB" />
        ///            						property
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60010000)]
        System.Array MarkupBLOB {
            // The value comes back as System.Array with no MarshalAs, so the runtime's default
            // array marshaling applies and the element type is known only at run time. Check the
            // array's type and rank before casting it to a typed array.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            
            // The array is marshaled into the native container. MarkupBLOB and MarkupStr are
            // separate properties with separate DispIds, so code that writes one and reads the
            // other relies on the native container to keep the two in step.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Property accessor for the <see langword="MarkupStr" />
        ///            						property
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60010002)]
        string MarkupStr {
            // The BSTR is converted to a managed string, and a null BSTR is returned as null.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            
            // A managed string is marshaled as a BSTR for the call, and a null string is passed as
            // a null BSTR.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
    }
    
    /// <summary>
    /// IMarkupContainer0 interface
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.GuidAttribute("5A8D5B28-4621-4989-8297-5F23410E245D")]
    public interface IMarkupContainer0 {
        
        /// <summary>
        /// Property accessor for the <see langword="MarkupBLOB" />
        ///            						property
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60010000)]
        System.Array MarkupBLOB {
            // IMarkupContainer0 has only the BLOB property, in the same first slot and with the
            // same DispId as in IMarkupContainer, but it has its own GUID. A cast to it succeeds
            // only if the COM object answers QueryInterface for that GUID.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            
            // IMarkupManager returns and accepts IMarkupContainer, not this interface, so an
            // IMarkupContainer0 reference has to be cast to IMarkupContainer before
            // SetMarkupsForImage will take it. On the manager, each image's markups are addressed
            // by the IImageRecord together with an int index, and the same pair is passed to the
            // get, set, delete, lock, unlock, has-markups and timestamp calls. SetMarkupsForImage
            // also takes a StaleOverwriteBehaviorEnum, which is passed through as an integer. The
            // timestamp comes back as DateTime, converted from the native DATE.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
    }
    
    /// <summary>
    /// MarkupManager interface
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("8C0BE5EF-35F5-4BC1-B89E-6FA87E9320E7")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    public interface IMarkupManager {
        
        /// <summary>
        /// Method<para>HRESULT IMarkupManager::GetNewMarkups ([out/*Mapping: out
        ///            retval*/] IMarkupContainer** pVal)</para></summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IMarkupContainer GetNewMarkups();
        
        /// <summary>
        /// Method<para>HRESULT IMarkupManager::GetMarkupsForImage ([in/*Mapping:
        ///            in*/] IImageRecord* pImageRecord, [in/*Mapping: in*/] long lIndex,
        ///            [out/*Mapping: out retval*/] IMarkupContainer** pVal)</para></summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IMarkupContainer GetMarkupsForImage(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IImageRecord pImageRecord, 
                    [System.Runtime.InteropServices.In()] int lIndex);
        
        /// <summary>
        /// Method<para>HRESULT IMarkupManager::SetMarkupsForImage ([in/*Mapping:
        ///            in*/] IImageRecord* pImageRecord, [in/*Mapping: in*/] long lIndex,
        ///            [in/*Mapping: in*/] IMarkupContainer* pMarkupBLOB, [in/*Mapping:
        ///            in*/] StaleOverwriteBehaviorEnum eOverwrite)</para></summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetMarkupsForImage(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IImageRecord pImageRecord, 
                    [System.Runtime.InteropServices.In()] int lIndex, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IMarkupContainer pMarkupBLOB, 
                    [System.Runtime.InteropServices.In()] StaleOverwriteBehaviorEnum eOverwrite);
        
        /// <summary>
        /// Method<para>HRESULT IMarkupManager::ImageHasMarkups ([in/*Mapping:
        ///            in*/] IImageRecord* pImageRecord, [in/*Mapping: in*/] long lIndex,
        ///            [out/*Mapping: out retval*/] VARIANT_BOOL* pVal)</para></summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool ImageHasMarkups(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IImageRecord pImageRecord, 
                    [System.Runtime.InteropServices.In()] int lIndex);
        
        /// <summary>
        /// Method<para>HRESULT IMarkupManager::DeleteMarkupsForImage
        ///            ([in/*Mapping: in*/] IImageRecord* pImageRecord, [in/*Mapping:
        ///            in*/] long lIndex)</para></summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DeleteMarkupsForImage(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IImageRecord pImageRecord, 
                    [System.Runtime.InteropServices.In()] int lIndex);
        
        /// <summary>
        /// Method<para>HRESULT IMarkupManager::AreMarkupsLockedForImage
        ///            ([in/*Mapping: in*/] IImageRecord* pImageRecord, [in/*Mapping:
        ///            in*/] long lIndex, [out/*Mapping: out retval*/] VARIANT_BOOL*
        ///            pVal)</para></summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool AreMarkupsLockedForImage(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IImageRecord pImageRecord, 
                    [System.Runtime.InteropServices.In()] int lIndex);
        
        /// <summary>
        /// Method<para>HRESULT IMarkupManager::LockMarkupsForImage ([in/*Mapping:
        ///            in*/] IImageRecord* pImageRecord, [in/*Mapping: in*/] long lIndex)</para></summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void LockMarkupsForImage(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IImageRecord pImageRecord, 
                    [System.Runtime.InteropServices.In()] int lIndex);
        
        /// <summary>
        /// Method<para>HRESULT IMarkupManager::UnLockMarkupsForImage
        ///            ([in/*Mapping: in*/] IImageRecord* pImageRecord, [in/*Mapping:
        ///            in*/] long lIndex)</para></summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void UnLockMarkupsForImage(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IImageRecord pImageRecord, 
                    [System.Runtime.InteropServices.In()] int lIndex);
        
        /// <summary>
        /// Method<para>HRESULT IMarkupManager::GetMarkupLastWriteTimeStamp
        ///            ([in/*Mapping: in*/] IImageRecord* pImageRecord, [in/*Mapping:
        ///            in*/] long lIndex, [out/*Mapping: out retval*/] DATE*
        ///            dateLastWrite)</para></summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.DateTime GetMarkupLastWriteTimeStamp(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IImageRecord pImageRecord, 
                    [System.Runtime.InteropServices.In()] int lIndex);
    }
    
    /// <summary>
    /// IMessage Interface
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("CDF1E4C2-D83C-4DF0-9D9A-A35FB135D07A")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMessage {
        
        /// <summary>
        /// Property accessor for the <see langword="MessageID" />
        ///            						property
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60010000)]
        string MessageID {
            // IMessage has no TypeLibType attribute, but like the others it is called through its
            // IUnknown vtable. Every property here has only a getter, so a message's fields cannot
            // be changed through this interface. MessageID is converted from the native BSTR into
            // a managed string.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Property accessor for the <see langword="Subject" />
        ///            						property
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60010001)]
        string Subject {
            // The subject text is converted from a BSTR, and a null BSTR becomes null.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Property accessor for the <see langword="Message" />
        ///            						property
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60010002)]
        string Message {
            // The message body text is converted from a BSTR in the same way as Subject.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Property accessor for the <see langword="ExpirationDT" />
        ///            						property
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60010003)]
        System.DateTime ExpirationDT {
            // The native DATE is an OLE Automation date stored as a double count of days, and the
            // marshaler converts it to DateTime with no time zone attached. A DATE of zero
            // converts to the OLE base date rather than to DateTime.MinValue, so an unset value
            // does not compare equal to default(DateTime).
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Property accessor for the <see langword="Sender" />
        ///            						property
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60010004)]
        IULMUser Sender {
            // The sender is returned as an IULMUser interface wrapper. GetRecipientList, below,
            // returns the recipients as an IULMUserCollection through its out, retval parameter.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Property accessor for the <see langword="SentDT" />
        ///            						property
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60010005)]
        System.DateTime SentDT {
            // SentDT is converted from DATE like ExpirationDT, with the same base-date behaviour
            // for a zero value.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Property accessor for the <see langword="ReadDT" />
        ///            						property
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60010006)]
        System.DateTime ReadDT {
            // ReadDT is also converted from DATE. Compare it with SentDT only after checking both
            // for the zero base date.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Method<para>HRESULT IMessage::GetRecipientList ([out/*Mapping: out
        ///            retval*/] IULMUserCollection** RecipientList)</para></summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IULMUserCollection GetRecipientList();
    }
    
    /// <summary>
    /// IMessageSummary Interface
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("38C5CB62-47EB-4F60-BFC4-F815B6355C2F")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMessageSummary {
        
        /// <summary>
        /// Property accessor for the <see langword="MessageID" />
        ///            						property
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60010000)]
        string MessageID {
            // IMessageSummary carries a subset of IMessage: the ID, the subject, the sender's user
            // name as a plain string instead of an IULMUser, and the sent and read times. It has
            // no body, expiry or recipient list. It has its own GUID and slot layout, so it cannot
            // be cast to or from IMessage unless the object answers both GUIDs.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Property accessor for the <see langword="Subject" />
        ///            						property
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60010001)]
        string Subject {
            // Subject has DispId 0x60010001, the same as in IMessage. MessageID also shares its
            // DispId with IMessage, but from SenderUserName on the ids differ.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Property accessor for the <see langword="SenderUserName" />
        ///            						property
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60010002)]
        string SenderUserName {
            // The sender's user name comes back as a plain BSTR string rather than the IULMUser
            // object that IMessage.Sender returns.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Property accessor for the <see langword="SentDT" />
        ///            						property
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60010003)]
        System.DateTime SentDT {
            // SentDT is converted from DATE, and here it has DispId 0x60010003 where IMessage uses
            // 0x60010005.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Property accessor for the <see langword="ReadDT" />
        ///            						property
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60010004)]
        System.DateTime ReadDT {
            // ReadDT is converted from DATE like the other timestamps, and a zero value maps to
            // the OLE base date.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }
    
    /// <summary>
    /// Collection of IMessageSummary objects
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("063A7EE2-4A54-4704-89AD-7CCBCA2C35FE")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IMessageSummaryCollection {
        
        /// <summary>
        /// Method
        ///            <para>long IMessageSummaryCollection::NumberOfMessages();</para></summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int NumberOfMessages();
        
        /// <summary>
        /// Method<para>HRESULT
        ///            IMessageSummaryCollection::get_Item ([in/*Mapping: in*/]
        ///            VARIANT vntIndexKey, [out/*Mapping: out retval*/] IMessageSummary**
        ///            objMessageSummary);</para></summary>
        [System.Runtime.InteropServices.DispId(4)]
        IMessageSummary this[[System.Runtime.InteropServices.In()] int inIndex] {
            // IMessageSummaryCollection has no InterfaceTypeAttribute, so the runtime treats it as
            // dual: its vtable starts with the IDispatch methods, and DispIds such as 4 here
            // matter to late-bound callers. The indexer keeps the default name Item and takes an
            // int. The native side decides which indexes are valid and whether counting starts at
            // 0 or 1, and NumberOfMessages gives the count. get_NamedItem, below, is marked
            // SpecialName but is still called as a plain method with a name string.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Method<para>HRESULT
        ///            IMessageSummaryCollection::get_NamedItem ([in/*Mapping: in*/]
        ///            BSTR bstrName, [out/*Mapping: out retval*/] IMessageSummary**
        ///            objMessageSummary);</para></summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.SpecialName()]
        IMessageSummary get_NamedItem([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName);
    }
    
    /// <summary>
    /// IMetaColumnFieldCollection Interface
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("CCB41CA5-1535-43C5-B286-3BB5726EE8AE")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible)]
    public interface IMetaColumnFieldCollection {
        
        /// <summary>
        /// Property accessor for the <see langword="TableName" />
        ///            						property
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60010000)]
        string TableName {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Property accessor for the <see langword="Field" />
        ///            						property
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Field")]
        [System.Runtime.InteropServices.DispId(0x60010001)]
        string this[[System.Runtime.InteropServices.In()] FormDescriptionMetaColumnEnum eMetaColumn] {
            // Indexed by FormDescriptionMetaColumnEnum. IndexerName makes C# callers write
            // fields[column] while the emitted property is named Field, with DispId 0x60010001.
            // Each value is a string converted from a BSTR. The FNonExtensible flag marks the
            // interface as one that late-bound callers cannot extend with new members at run time.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
    }
    
    /// <summary>
    /// IMetrics Interface
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("0723EFF5-D4E8-46AF-BDAF-1FEC9FF5FC5C")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible)]
    public interface IMetrics {
        
        /// <summary>
        /// Method
        ///            <para>void IMetrics::Initialize([in] MetricsOperationTypeEnum eOpType,
        ///            [in] IRecordSetFactory* pRecordSetFactory, [in] BSTR strUserName,
        ///            [in] BSTR strDescription);</para></summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Initialize(
                    [System.Runtime.InteropServices.In()] MetricsOperationTypeEnum eOpType, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IRecordSetFactory pRecordSetFactory, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strUserName, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strDescription);
        
        /// <summary>
        /// Method
        ///            <para>void IMetrics::Finalize([in] IDataObjectFactory* pFactory,
        ///            [in] MetricsStatusEnum eStatus);</para></summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Finalize(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IDataObjectFactory pFactory, 
                    [System.Runtime.InteropServices.In()] MetricsStatusEnum eStatus);
        
        /// <summary>
        /// Method
        ///            <para>void
        ///            IMetrics::AddGlobalReplaceResultsForElement([in]
        ///            IGlobalReplaceElement* pElement, [in] IGlobalReplaceResults*
        ///            pResults);</para></summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddGlobalReplaceResultsForElement(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IGlobalReplaceElement pElement, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IGlobalReplaceResults pResults);
    }
    
    /// <summary>
    /// IMobileUserInfo Interface
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("1832A3C5-010C-4952-9140-0D9ED0C51B4A")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMobileUserInfo {
        
        /// <summary>
        /// Property accessor for the <see langword="MACAddress" />
        ///            						property
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60010000)]
        string MACAddress {
            // IMobileUserInfo exposes seven read-only strings, all converted from BSTRs.
            // MACAddress is returned as text in whatever format the native side produces.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Property accessor for the <see langword="SerialNumber" />
        ///            						property
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60010001)]
        string SerialNumber {
            // The serial number is returned as a string, and a null BSTR becomes null.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Property accessor for the <see langword="ChkOutDate" />
        ///            						property
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60010002)]
        string ChkOutDate {
            // Although it holds a date, ChkOutDate is a string rather than a DateTime. Parsing it
            // means using the format the native side writes.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Property accessor for the <see langword="ExpireDate" />
        ///            						property
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60010003)]
        string ExpireDate {
            // ExpireDate is a string like ChkOutDate, so comparing it with other dates needs the
            // same parsing first.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Property accessor for the <see langword="AccessDate" />
        ///            						property
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60010004)]
        string AccessDate {
            // AccessDate is also a string and follows the same parsing rule as the other two
            // dates.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Property accessor for the <see langword="PCName" />
        ///            						property
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60010005)]
        string PCName {
            // PCName is returned as a string converted from a BSTR.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Property accessor for the <see langword="UserName" />
        ///            						property
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60010006)]
        string UserName {
            // UserName is the last slot of the interface, and it is returned as a string converted
            // from a BSTR.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
    }
}
