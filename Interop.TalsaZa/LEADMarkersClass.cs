/*
 * Declares the creatable COM class behind the marker collection; constructing it activates the COM
 * object by its class GUID, and each extern method forwards to that object.
 */
namespace TalsaZa
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("00130009-B1BA-11CE-ABC6-F5B2E79D9E3F"), ClassInterface(ClassInterfaceType.None)]
    public class LEADMarkersClass : ILEADMarkers, LEADMarkers
    {
        /// <summary>
        /// These DispIds must stay identical to those on ILEADMarkers, because both reach the same
        /// object: Clone is 4 and Insert2 is 5.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short Delete(int lType, int lCount);

        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short Insert(int lIndex, [MarshalAs(UnmanagedType.Interface)] LEADMarker pMarker);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern short Insert2(int lIndex, int lType, int lSize, [MarshalAs(UnmanagedType.Struct)] object vData);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Clone();
    }
}
