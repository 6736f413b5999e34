/*
 * Declares the source-info COM interface reached through IImageManager0.SourceInfo. It shares
 * Permission with IImageSourceInfo but offers ImageRootSource in place of imaging paths and search
 * paths.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VELRONOR
{
    [Guid("37ADA687-761F-4CDC-8786-E458697CCBCC")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IImageSourceInfo0
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Permission([In] ImagePermissionEnum ePerm);

        /// <summary>
        /// Takes no selector, unlike IImageSourceInfo.ImagingPath.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ImageRootSource();
    }
}
