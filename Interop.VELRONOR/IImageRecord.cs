/*
 * Declares the read-only COM view of an image record, as returned by IImageManager and
 * IImageManager1. It exposes ID, DefDir, Description, file and page counts, and the raw path of
 * each image. It has no setters, and new records come from GetNewImageRecord as separate writable
 * interfaces.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VELRONOR
{
    [Guid("0E0BD0BB-AB9D-40D8-93C4-FB8DE455D9C2")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IImageRecord
    {
        [DispId(1610678272)]
        string ID { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(1610678273)]
        string DefDir { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(1610678274)]
        string Description { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(1610678275)]
        int NumFiles { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Returns the source URL and physical page for item lItem through out parameters.
        /// IImageManager.ResolvePathForImage additionally reports a resolution result and a volume
        /// label.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetRawPathForImage([In] int lItem, [MarshalAs(UnmanagedType.BStr)] out string strSourceURL, out int lPhysicalPage);

        /// <summary>
        /// Sits after GetRawPathForImage in the vtable, so it must stay below that method even
        /// though it is a property.
        /// </summary>
        [DispId(1610678277)]
        int NumPages { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
