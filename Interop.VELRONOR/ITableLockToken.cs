/*
 * Represents a held table lock. It reports an ID, whether it is still locked and the table name,
 * and Unlock releases the lock.
 */
namespace VELRONOR
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// A .NET COM interface does not inherit its base interface's vtable slots. Any ILockToken
    /// members must therefore be repeated here, ahead of TableName, in native order.
    /// </summary>
    [ComImport, InterfaceType((short) 1), TypeLibType((short) 0x100), Guid("C2F07A58-AF72-4647-87F1-656A1D6141B5")]
    public interface ITableLockToken : ILockToken
    {
        [DispId(0x60010000)]
        string ID { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(0x60010001)]
        bool IsLocked { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Unlock();
        
        [DispId(0x60020000)]
        string TableName { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    }
}
