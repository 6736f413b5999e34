/*
 * Declares a COM interface over an ordered list of IImage objects, which IImageRecord0.Images
 * returns. Callers read Count, get or replace items by index, and add, insert, delete or clear
 * entries. The interface is IUnknown-based, so calls bind by vtable slot in declaration order, and
 * members must not be reordered or new ones inserted between them.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VELRONOR
{
    [Guid("55E40B96-3441-463F-A619-FA95DD16C7A0")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IImageCollection
    {
        [DispId(1610678272)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// The getter and setter take separate vtable slots right after get_Count, and both pass
        /// the IImage as a raw interface pointer.
        /// </summary>
        [DispId(1610678273)]
        IImage this[[In] int lItem] { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.Interface)] [param: In] set; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Add([MarshalAs(UnmanagedType.Interface), In] IImage pImage);

        /// <summary>
        /// GetNewImage on IImageManager0 supplies an IImage to pass here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Insert([In] int lItemAfter, [MarshalAs(UnmanagedType.Interface), In] IImage pImage);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete([In] int lItemIndex);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveAll();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetImageInfoForImage([In] int lItem, [MarshalAs(UnmanagedType.BStr)] out string strSourceURL, out int lPhysicalPage);

        /// <summary>
        /// eAddRule is a plain int, not an enum, so the managed side does not check which values
        /// are used.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddCompressedList([MarshalAs(UnmanagedType.BStr), In] string sImgFiles, [In] int eAddRule);
    }
}
