/*
 * Describes one sort key for a native sortable source: the column to sort by, given either as a
 * virtual column enum value or as a column name, and the sort direction. Each property reads or
 * writes straight through to the native object.
 */
namespace VELRONOR
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Members are called through the native vtable in the order they are declared, so reordering
    /// them here would call the wrong native slot.
    /// </summary>
    [ComImport, Guid("A1209604-5072-423B-8020-EDED4BF600B5"), TypeLibType((short) 0x100), InterfaceType((short) 1)]
    public interface ISortOrder
    {
        [DispId(0x60010000)]
        SortableVirtualColumnEnum VirtualColumn { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(0x60010002)]
        string ColumnName { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x60010004)]
        SortOrderEnum SortOrder { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
    }
}
