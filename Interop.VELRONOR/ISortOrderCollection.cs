/*
 * Wraps a native list of sort entries that callers can count, add to, remove from by index, read
 * by index and walk with foreach. Items go in and come out as untyped COM objects marshalled as
 * IUnknown, so the caller casts each item to the interface it expects.
 */
namespace VELRONOR
{
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType((short) 0x1100), Guid("4C716316-1D5C-4BA3-A954-D86A03DD3504")]
    public interface ISortOrderCollection : IEnumerable
    {
        [DispId(1)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Add([In, MarshalAs(UnmanagedType.IUnknown)] object inItem);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([In] int inIndex);

        /// <summary>
        /// DispId 0 makes this indexer the default member for late-bound callers.
        /// </summary>
        [DispId(0)]
        object this[[In] int inIndex] { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IUnknown)] get; }
        
        /// <summary>
        /// The custom marshaler turns the native enumerator into a .NET IEnumerator, which is what
        /// lets foreach run over the collection. The new keyword hides the IEnumerable member with
        /// this marshalled version.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }
}
