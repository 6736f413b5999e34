/*
 * Declares a one-method dispatch interface whose Set call, under DispId 4, sends a type, a size
 * and data boxed as a VARIANT to the COM marker object.
 */
namespace TalsaZa
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [Guid("0013000A-B1BA-11CE-ABC6-F5B2E79D9E3F"), TypeLibType(TypeLibTypeFlags.FDispatchable), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ILEADMarker
    {
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short Set(int lType, int lSize, [MarshalAs(UnmanagedType.Struct)] object vData);
    }
}
