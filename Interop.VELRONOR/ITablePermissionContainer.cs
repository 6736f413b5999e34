/*
 * Reports one permission per table. A caller either looks up a permission by table name through
 * the Permission indexer, or walks all entries by calling Item for each index, bounded by Count.
 * Item returns the name and the permission as out parameters.
 */
namespace VELRONOR
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("DF03BAD0-D414-411F-B218-D0519B926E64"), InterfaceType((short) 1), TypeLibType((short) 0x100)]
    public interface ITablePermissionContainer
    {
        [DispId(0x60010000), IndexerName("Permission")]
        TablePermissionEnum this[[MarshalAs(UnmanagedType.BStr), In] string strTableName] { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        
        [DispId(0x60010001)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Item([In] int lIndex, [MarshalAs(UnmanagedType.BStr)] out string pstrTableName, out TablePermissionEnum ePermission);
    }
}
