/*
 * Declares the image-record COM interface used by IImageManager0. It carries the same ID, DefDir,
 * Description and NumPages as IImageRecord. In place of a NumFiles count it exposes the images as
 * an IImageCollection. Per-image info comes from GetImageInfoForImage, which has the same
 * signature as the method of that name on IImageCollection.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VELRONOR
{
    [Guid("65E8BA49-7D8C-4585-A07F-56C4880734A6")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IImageRecord0
    {
        [DispId(1610678272)]
        string ID { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(1610678273)]
        string DefDir { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(1610678274)]
        string Description { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// Returns an IImageCollection interface pointer whose Add, Insert, Delete and RemoveAll
        /// allow the image list to be edited.
        /// </summary>
        [DispId(1610678275)]
        IImageCollection Images { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1610678276)]
        int NumPages { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetImageInfoForImage([In] int lItem, [MarshalAs(UnmanagedType.BStr)] out string strSourceURL, out int lPhysicalPage);
    }
}
