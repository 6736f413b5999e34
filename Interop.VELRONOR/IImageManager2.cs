/*
 * Declares a one-method COM interface that writes a string value into a column of a typed
 * record-set row.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VELRONOR
{
    [Guid("272E5F24-7BC2-4148-8E9C-272A4FEE0944")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IImageManager2
    {
        /// <summary>
        /// vtColumn is marshaled as a VARIANT, so the column argument is passed as an untyped
        /// object rather than a fixed type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveRdctdFieldValue([MarshalAs(UnmanagedType.Interface), In] ITypedRecordSet pRS, [MarshalAs(UnmanagedType.Struct), In] object vtColumn, [MarshalAs(UnmanagedType.BStr), In] string bstrValue);
    }
}
