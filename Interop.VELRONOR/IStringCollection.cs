/*
 * Native list of strings with a count, Add, Remove by index, RemoveAll and indexed reads. Strings
 * cross as BSTRs in both directions. There is no enumerator, so callers loop up to Count and read
 * through the indexer.
 */
namespace VELRONOR
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType((short) 1), TypeLibType((short) 0x100), Guid("2EF67B58-C3EA-4B78-A8AE-E117E629E916")]
    public interface IStringCollection
    {
        [DispId(0x60010000)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Add([In, MarshalAs(UnmanagedType.BStr)] string bstrItem);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([In] int inIndex);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveAll();

        /// <summary>
        /// The indexer is read-only, so contents change only through Add, Remove and RemoveAll.
        /// </summary>
        [DispId(0x60010004)]
        string this[[In] int inIndex] { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    }
}
