/*
 * Declares a COM collection of image search paths, which IImageSourceInfo.SearchPaths returns and
 * ResolvePathForImage accepts. Entries are read by index along with their ImageSearchPathEnum
 * type. The collection can also be narrowed by type into another collection, converted to strings,
 * or tested with a path.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VELRONOR
{
    [Guid("0661EE9E-E575-4968-8809-22052F81D9B1")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IImageSearchPathCollection
    {
        [DispId(1610678272)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetSearchPath([In] int lIndex, [MarshalAs(UnmanagedType.BStr)] out string strSearchPath, out ImageSearchPathEnum eType);

        /// <summary>
        /// Returns another IImageSearchPathCollection, which can itself be passed as pPaths to
        /// ResolvePathForImage.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IImageSearchPathCollection GetPathsByType([In] ImageSearchPathEnum eBitmask);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IStringCollection ToStrings();

        /// <summary>
        /// IndexerName makes the C# indexer compile to get_ContainsPath, so paths[strPath] calls
        /// the COM method ContainsPath and returns its bool.
        /// </summary>
        [IndexerName("ContainsPath")]
        [DispId(1610678276)]
        bool this[[MarshalAs(UnmanagedType.BStr), In] string strPath] { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
