/*
 * Locks tables by name and reports lock state. LockTable takes a table name but UnlockTable takes
 * none, so the native object tracks which lock is released. LockedTables returns the current names
 * as a string collection.
 */
namespace VELRONOR
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType((short) 0x100), Guid("1192FA4F-65AE-4C0A-BAF5-46C95C7D20B3"), InterfaceType((short) 1)]
    public interface ITableLockManager
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void LockTable([In, MarshalAs(UnmanagedType.BStr)] string strTableName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UnlockTable();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsTableLocked([In, MarshalAs(UnmanagedType.BStr)] string strTableName);
        
        /// <summary>
        /// Takes only a table name; no row is specified.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsRowLocked([In, MarshalAs(UnmanagedType.BStr)] string strTableName);

        [DispId(0x60010004)]
        IStringCollection LockedTables { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
