/*
 * Declares managed views of COM interfaces for alerts, alert managers and their collections, alert
 * searches, alias maps and an asynchronous query handler, so managed code can call a COM server
 * through runtime-callable wrappers. No member has a body: each accessor and method is
 * runtime-implemented. The runtime marshals strings as BSTR, object parameters as VARIANT and
 * interface parameters as COM interface pointers. A typical path starts at IAlertManager, which
 * hands out new or stored IAlert objects and returns an IAlertCollection for an IAlertSearch; that
 * search holds per-type IAlertTypeSearch entries in an IAlertTypeSearchBag. Because these are
 * ComImport interfaces, member declaration order fixes the vtable slots, so members must not be
 * reordered, inserted or removed.
 */
namespace VELRONOR {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    /// <summary>
    /// The GUID must match the interface identifier the COM server exposes. As a dual interface,
    /// early-bound calls go through the vtable in the order declared here, while the DispIds serve
    /// late-bound IDispatch callers.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("08B9DE34-73F7-41F0-9BA8-E6208DEED540")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    public interface IAlert {

        /// <summary>
        /// DispIds rise from 1610678272 by one per accessor, so a read-only property uses one and a
        /// read-write property uses two. For example, DateCreated takes ...272, DateModified
        /// ...273, EventDate ...274 and ...275, and EventTime starts at ...276.
        /// </summary>
        [DispId(1610678272)]
        System.DateTime DateCreated {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610678273)]
        System.DateTime DateModified {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// EventDate and EventTime cross the boundary as IFuzzyDate and IFuzzyTime interface
        /// pointers, not as DateTime values like the two timestamps above.
        /// </summary>
        [DispId(1610678274)]
        IFuzzyDate EventDate {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [DispId(1610678276)]
        IFuzzyTime EventTime {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// Owner has only a getter, so managed code cannot set it through this interface; ID below
        /// is read-only in the same way.
        /// </summary>
        [DispId(1610678278)]
        string Owner {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1610678279)]
        string Title {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1610678281)]
        string Text {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1610678283)]
        AlertScopeEnum Scope {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Attendees and TargetGroups are replaced whole through their setters by passing another
        /// IStringCollection pointer.
        /// </summary>
        [DispId(1610678285)]
        IStringCollection Attendees {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [DispId(1610678287)]
        IStringCollection TargetGroups {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [DispId(1610678289)]
        string Location {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1610678291)]
        AlertTypeEnum AlertType {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// ID has no setter and so takes a single DispId, ...293, which is why Context resumes at
        /// ...294.
        /// </summary>
        [DispId(1610678293)]
        string ID {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1610678294)]
        AlertContextEnum Context {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
    }

    /// <summary>
    /// Read-only collection of IAlert objects, as returned by IAlertManager.GetMyAlerts. The
    /// TypeLibTypeAttribute value 4096 is TypeLibTypeFlags.FDispatchable.
    /// </summary>
    [ComImportAttribute()]
    [TypeLibTypeAttribute(((short)(4096)))]
    [GuidAttribute("635355F3-FF17-47D9-B5D3-33D1F98B0BB7")]
    public interface IAlertCollection :  System.Collections.IEnumerable {

        /// <summary>
        /// Count and the named indexer use the small DispIds 1 and 2 rather than the ...272 series
        /// used by the dual interfaces.
        /// </summary>
        [DispId(1)]
        int Count {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// IndexerName renames the indexer's underlying property to NamedItem, so reflection and
        /// late-bound callers see it under that name. It looks an alert up by a BSTR name.
        /// </summary>
        [IndexerName("NamedItem")]
        [DispId(2)]
        IAlert this[[In] [MarshalAs(UnmanagedType.BStr)] string bstrName] {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// get_ItemByVariant and get_Item are SpecialName accessors declared as plain methods. The
        /// first takes a key marshalled from object to VARIANT via UnmanagedType.Struct; the second
        /// takes an int index.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAlert get_ItemByVariant([In] [MarshalAs(UnmanagedType.Struct)] object vtItem);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAlert get_Item([In] int inIndex);
        
        /// <summary>
        /// ItemExists takes the same VARIANT form of key as get_ItemByVariant and answers with a
        /// bool.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool ItemExists([In] [MarshalAs(UnmanagedType.Struct)] object vtItem);
        
        /// <summary>
        /// EnumeratorToEnumVariantMarshaler turns the server's IEnumVARIANT into a managed
        /// IEnumerator, which is what lets foreach walk the collection. The new modifier hides
        /// IEnumerable.GetEnumerator so this marshalled version is the one bound.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Entry point for alert work: it exposes SourceInfo, searches, fetches, deletes, saves and
    /// creates alerts.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("B43D6B6F-7366-4C67-91F0-A3F6EB8F498E")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    public interface IAlertManager {

        /// <summary>
        /// SourceInfo is get-only and returns an IAlertSourceInfo interface pointer.
        /// </summary>
        [DispId(1610678272)]
        IAlertSourceInfo SourceInfo {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// GetMyAlerts takes an IAlertSearch the caller has configured and returns the matches as
        /// an IAlertCollection.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAlertCollection GetMyAlerts([In] [MarshalAs(UnmanagedType.Interface)] IAlertSearch pSearch);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAlert GetAlert([In] [MarshalAs(UnmanagedType.BStr)] string strID);

        /// <summary>
        /// Deletion can go by string ID here, or by passing the IAlert itself to DeleteAlert below.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void DeleteAlertByID([In] [MarshalAs(UnmanagedType.BStr)] string strID);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void DeleteAlert([In] [MarshalAs(UnmanagedType.Interface)] IAlert pAlert);

        /// <summary>
        /// SaveAlert passes the alert together with a StaleOverwriteBehaviorEnum value, and the
        /// BSTR result comes back as a managed string.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SaveAlert([In] [MarshalAs(UnmanagedType.Interface)] IAlert pAlert, [In] StaleOverwriteBehaviorEnum eStaleBehavior);

        /// <summary>
        /// GetNewAlert hands back an IAlert whose settable properties a caller can fill before
        /// passing it to SaveAlert.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAlert GetNewAlert();
    }

    /// <summary>
    /// Unlike IAlertCollection, this collection can be changed through Add and Remove. The
    /// TypeLibTypeAttribute value 4480 combines FDispatchable (4096), FOleAutomation (256) and
    /// FNonExtensible (128).
    /// </summary>
    [ComImportAttribute()]
    [TypeLibTypeAttribute(((short)(4480)))]
    [GuidAttribute("F1C993C6-B836-4F52-AF39-D0308E67E23B")]
    public interface IAlertManagerCollection :  System.Collections.IEnumerable {

        [DispId(1)]
        int Count {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Same NamedItem renaming and BSTR-name lookup as in IAlertCollection, but yielding
        /// IAlertManagerContainer pointers.
        /// </summary>
        [IndexerName("NamedItem")]
        [DispId(2)]
        IAlertManagerContainer this[[In] [MarshalAs(UnmanagedType.BStr)] string bstrName] {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAlertManagerContainer get_ItemByVariant([In] [MarshalAs(UnmanagedType.Struct)] object vtItem);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAlertManagerContainer get_Item([In] int inIndex);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool ItemExists([In] [MarshalAs(UnmanagedType.Struct)] object vtItem);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Add takes a container by interface pointer. Remove accepts only an int index, so this
        /// interface offers no removal by name or VARIANT key.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Add([In] [MarshalAs(UnmanagedType.Interface)] IAlertManagerContainer pAlertContainer);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Remove([In] int lIndex);
    }

    /// <summary>
    /// Pairs an IAlertManager with a string ObjectName, and both can be read and set. The
    /// TypeLibTypeAttribute value 384 is FOleAutomation (256) plus FNonExtensible (128).
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("F3602208-FFB5-46BC-9449-1EEECCBA245D")]
    [TypeLibTypeAttribute(((short)(384)))]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    public interface IAlertManagerContainer {

        [DispId(1610678272)]
        IAlertManager AlertManager {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [DispId(1610678274)]
        string ObjectName {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
    }

    /// <summary>
    /// Search criteria passed to IAlertManager.GetMyAlerts.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("AD2E79A2-685E-4D23-B393-C63A6F53A068")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    public interface IAlertSearch {

        /// <summary>
        /// MaxNumResults is a plain 32-bit int, and nothing in this declaration limits its range.
        /// </summary>
        [DispId(1610678272)]
        int MaxNumResults {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// AlertTypeSearches has no setter, so callers change the search through the returned bag's
        /// Clear and per-type indexer rather than replacing the bag.
        /// </summary>
        [DispId(1610678274)]
        IAlertTypeSearchBag AlertTypeSearches {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// Reached through IAlertManager.SourceInfo.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("CA097C7E-8C5C-4391-925A-2A9DC4581EBF")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    public interface IAlertSourceInfo {

        /// <summary>
        /// The indexer, exposed under the name Permission, returns a bool for each
        /// AlertPermissionsEnum value passed in.
        /// </summary>
        [IndexerName("Permission")]
        [DispId(1610678272)]
        bool this[[In] AlertPermissionsEnum ePerm] {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// DistributionGroups is get-only and returns an IStringCollection.
        /// </summary>
        [DispId(1610678273)]
        IStringCollection DistributionGroups {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// get_SupportsContext is a parameterized accessor keyed by AlertContextEnum, the same enum
        /// type that IAlert.Context holds.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        bool get_SupportsContext([In] AlertContextEnum eContext);
    }

    /// <summary>
    /// Criteria for one alert type. All three properties are read-write, so their DispIds step by
    /// two: ...272, ...274 and ...276.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("68FE1041-14AC-4EA7-AEB8-1E0AC3FF2E31")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    public interface IAlertTypeSearch {

        [DispId(1610678272)]
        AlertTypeEnum AlertType {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Both day bounds are plain 32-bit ints, and nothing here constrains their sign or their
        /// order relative to each other.
        /// </summary>
        [DispId(1610678274)]
        int RelativeStartDays {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1610678276)]
        int RelativeEndDays {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
    }

    /// <summary>
    /// Holds IAlertTypeSearch entries keyed by AlertTypeEnum.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("4C13DC68-81D8-4D32-88C8-DC3E92EB328E")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    public interface IAlertTypeSearchBag {

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Clear();

        /// <summary>
        /// The indexer, named Search, reads or assigns the IAlertTypeSearch for one AlertTypeEnum
        /// key.
        /// </summary>
        [IndexerName("Search")]
        [DispId(1610678273)]
        IAlertTypeSearch this[[In] AlertTypeEnum eType] {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
    }

    /// <summary>
    /// Maps alias strings to string values. The TypeLibTypeAttribute value 128 is FNonExtensible.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("3F2F53F8-D8F5-4962-BC64-4DE3DAA43A32")]
    [TypeLibTypeAttribute(((short)(128)))]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    public interface IAliasMap {

        /// <summary>
        /// The indexer, exposed as Alias, gets or sets the BSTR value for a BSTR alias key.
        /// </summary>
        [IndexerName("Alias")]
        [DispId(1610678272)]
        string this[[In] [MarshalAs(UnmanagedType.BStr)] string strAlias] {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void RemoveAlias([In] [MarshalAs(UnmanagedType.BStr)] string strAlias);

        /// <summary>
        /// The indexer's accessors take ...272 and ...273, and the gap before AliasString's ...275
        /// falls where RemoveAlias is declared without a DispId attribute.
        /// </summary>
        [DispId(1610678275)]
        string AliasString {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
    }

    /// <summary>
    /// Lets an IAliasMap be read from or assigned to an object. The TypeLibTypeAttribute value 256
    /// is FOleAutomation.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("D5B0C716-B5D2-4316-B037-E92FD3D45293")]
    [TypeLibTypeAttribute(((short)(256)))]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    public interface IAliasMapConsumer {

        [DispId(1610678272)]
        IAliasMap AliasMap {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
    }

    /// <summary>
    /// For ComImport interfaces the runtime does not lay out base-interface members in the derived
    /// vtable, so IQueryHandler's members are redeclared here with new, ahead of the added ones, to
    /// keep the slots aligned.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("B6BCB2EC-3A5C-461B-AFDC-F8EB33F19766")]
    [TypeLibTypeAttribute(((short)(256)))]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    public interface IAsyncQueryHandler :  IQueryHandler {

        /// <summary>
        /// ExecuteQuery returns its result as an ITypedRecordSet interface pointer.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new ITypedRecordSet ExecuteQuery([In] [MarshalAs(UnmanagedType.Interface)] IQuery pQuery);

        /// <summary>
        /// ExecuteCount returns an int count for the given IQuery.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        new int ExecuteCount([In] [MarshalAs(UnmanagedType.Interface)] IQuery pQuery);

        /// <summary>
        /// This CancelQuery overload takes a uint and is one of the members redeclared from
        /// IQueryHandler. The string overload below is a distinct method with its own vtable slot.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        new void CancelQuery([In] uint dwQueryID);

        /// <summary>
        /// TestQuery takes an IQuery and returns nothing.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void TestQuery([In] [MarshalAs(UnmanagedType.Interface)] IQuery pQuery);

        /// <summary>
        /// The added CancelQuery overload identifies the query by a BSTR string instead of a uint.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void CancelQuery([In] [MarshalAs(UnmanagedType.BStr)] string strQueryID);
        
        /// <summary>
        /// ExecuteQueryAsync returns a BSTR string rather than the ITypedRecordSet that
        /// ExecuteQuery returns.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ExecuteQueryAsync([In] [MarshalAs(UnmanagedType.Interface)] IQuery pQuery);
    }
}
