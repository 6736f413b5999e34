/*
 * Declares the dispatch interface for a marker collection; calls bind by DispId, so Clone at 4 and
 * Insert2 at 5 work whatever their declaration order.
 */
namespace TalsaZa
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [TypeLibType(TypeLibTypeFlags.FDispatchable), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("00130008-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface ILEADMarkers
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        short Delete(int lType, int lCount);

        /// <summary>
        /// Insert hands over an existing marker object as an interface pointer, while Insert2 sends
        /// the type, size and VARIANT data directly.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short Insert(int lIndex, [MarshalAs(UnmanagedType.Interface)] LEADMarker pMarker);

        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short Insert2(int lIndex, int lType, int lSize, [MarshalAs(UnmanagedType.Struct)] object vData);

        /// <summary>
        /// Clone returns a plain object wrapping an IDispatch pointer, so callers must cast it
        /// before use.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Clone();
    }
}
