/*
 * Describes a table's schema as the native layer reports it: the field count and collection, the
 * logical and physical table names, the primary key field, and sets of virtual columns chosen by
 * enum. Every member is read-only, so this interface cannot change the table definition.
 */
namespace VELRONOR
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType((short) 1), TypeLibType((short) 0x100), Guid("87AA0B79-C48A-4841-8B01-53D0DAC895EF")]
    public interface ITableDef
    {
        [DispId(0x60010000)]
        int NumFields { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        
        [DispId(0x60010001)]
        IDBFieldCollection Fields { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x60010002)]
        string LogicalTableName { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        
        [DispId(0x60010003)]
        string PhysicalTableName { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        
        [DispId(0x60010004)]
        IDBField PrimaryKeyColumn { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// IndexerName exposes this indexer as VirtualColumns to languages without C# indexers. C#
        /// code still writes tableDef[set] and passes a TableDefVirtualColumnEnum value.
        /// </summary>
        [DispId(0x60010005), IndexerName("VirtualColumns")]
        IVirtualColumnCollection this[[In] TableDefVirtualColumnEnum eColumnSet] { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
