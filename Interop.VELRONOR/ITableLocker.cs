/*
 * Tests or takes a lock on a named table. LockTable hands back an ITableLockToken that the caller
 * holds and releases later.
 */
namespace VELRONOR
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType((short) 1), TypeLibType((short) 0x100), Guid("2AA9BBA6-78FE-4D14-807B-808A04059805")]
    public interface ITableLocker
    {
        /// <summary>
        /// The -1 default lets C# callers leave out lLockTimeout; the value is passed to native
        /// code unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool TableIsLocked([In, MarshalAs(UnmanagedType.BStr)] string strTable, [In] int lLockTimeout = -1);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ITableLockToken LockTable([In, MarshalAs(UnmanagedType.BStr)] string strTable, [In] int lLockTimeout = -1);
    }
}
