/*
 * Declares a dual COM collection of DefaultAlert objects, because no InterfaceType attribute is
 * given, so methods follow the IDispatch slots in declaration order. Items can be looked up by
 * string name, VARIANT or int index, tested for existence, and enumerated.
 */
namespace BELDEVIK {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System;
    using System.Collections;


    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("635355F3-FF17-47D9-B5D3-33D1F98B0BB7")]
    public interface IAlertCollection : IEnumerable {
        [DispId(1)]
        int Count {
            [DispId(1)]
            get;
        }
        [DispId(2)]
        [IndexerName("NamedItem")]
        DefaultAlert this[[In] [MarshalAs(UnmanagedType.BStr)] string bstrName] {
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [return: MarshalAs(UnmanagedType.Interface)]
        DefaultAlert get_ItemByVariant([In] [MarshalAs(UnmanagedType.Struct)] object vtItem);
        [return: MarshalAs(UnmanagedType.Interface)]
        DefaultAlert get_Item([In] int inIndex);
        bool ItemExists([In] [MarshalAs(UnmanagedType.Struct)] object vtItem);
        /// <summary>
        /// The custom marshaler wraps the native IEnumVARIANT as an IEnumerator so foreach works.
        /// The new modifier hides the inherited GetEnumerator so this marshaled one is called.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }
}
