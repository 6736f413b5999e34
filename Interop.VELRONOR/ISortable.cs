/*
 * Exposes sorting on a native data source through two read-only sort collections, a Sort call that
 * takes a collection, and a revert call. RevertToOriginalSort takes no arguments, so any sort
 * state kept between these calls lives in the native object.
 */
namespace VELRONOR
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType((short) 1), Guid("2610007F-CB52-4FBA-AF1F-E0B57838C980"), TypeLibType((short) 0x100)]
    public interface ISortable
    {
        [DispId(0x60010000)]
        ISortOrderCollection OriginalSort { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        
        [DispId(0x60010001)]
        ISortOrderCollection CurrentSort { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        
        /// <summary>
        /// The collection crosses as a COM interface pointer of type ISortOrderCollection, the same
        /// type that OriginalSort and CurrentSort return.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Sort([In, MarshalAs(UnmanagedType.Interface)] ISortOrderCollection pSort);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RevertToOriginalSort();
    }
}
