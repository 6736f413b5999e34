/*
 * Declares the creatable COM class for a marker: new LEADMarkerClass() activates the object by its
 * class GUID, and Set forwards to it under DispId 4.
 */
namespace TalsaZa
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [ComImport, Guid("0013000B-B1BA-11CE-ABC6-F5B2E79D9E3F"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class LEADMarkerClass : ILEADMarker, LEADMarker
    {
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short Set(int lType, int lSize, [MarshalAs(UnmanagedType.Struct)] object vData);
    }
}
