/*
 * Declares a dual COM collection of AlertManagerContainer objects with the same count, lookups,
 * existence test and enumeration as the alert collection, plus Add and Remove. FNonExtensible
 * tells late-bound callers that no members beyond these exist at run time.
 */
namespace BELDEVIK {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System;
    using System.Collections;


    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("F1C993C6-B836-4F52-AF39-D0308E67E23B")]
    public interface IAlertManagerCollection : IEnumerable {
        [DispId(1)]
        int Count {
            [DispId(1)]
            get;
        }
        [DispId(2)]
        [IndexerName("NamedItem")]
        AlertManagerContainer this[[In] [MarshalAs(UnmanagedType.BStr)] string bstrName] {
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [return: MarshalAs(UnmanagedType.Interface)]
        AlertManagerContainer get_ItemByVariant([In] [MarshalAs(UnmanagedType.Struct)] object vtItem);
        [return: MarshalAs(UnmanagedType.Interface)]
        AlertManagerContainer get_Item([In] int inIndex);
        bool ItemExists([In] [MarshalAs(UnmanagedType.Struct)] object vtItem);
        /// <summary>
        /// As in the alert collection, this marshaler exposes the native IEnumVARIANT as an
        /// IEnumerator, and new hides the inherited method.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        void Add([In] [MarshalAs(UnmanagedType.Interface)] AlertManagerContainer pAlertContainer);
        /// <summary>
        /// Remove accepts only an int index, while lookups also take a name or VARIANT, so an item
        /// found by name must have its index known before it can be removed.
        /// </summary>
        void Remove([In] int lIndex);
    }
}
