/*
 * Declares the COM interface reached through the SourceInfo property of IImageManager and
 * IImageManager1. It reports image permissions, imaging paths and the search-path collection used
 * by ResolvePathForImage.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VELRONOR
{
    [Guid("D533FC05-BC31-4D97-9F0E-B3FF0F2351F5")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IImageSourceInfo
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Permission([In] ImagePermissionEnum ePerm);

        /// <summary>
        /// Takes an ImagingPathEnum selector and returns the path as a BSTR converted to string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ImagingPath([In] ImagingPathEnum ePath);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IImageSearchPathCollection SearchPaths();
    }
}
