/*
 * Holds tally output as Count entries. GetItem fills an item string and its count for one index
 * through out parameters, so reading every result takes one call per index.
 */
namespace VELRONOR
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("3CA1B2B0-879D-4A62-BF54-7464675CF9C7"), TypeLibType((short) 0x100), InterfaceType((short) 1)]
    public interface ITallyResults
    {
        [DispId(0x60010000)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetItem([In] int lIndex, [MarshalAs(UnmanagedType.BStr)] out string strItem, out int lCount);
    }
}
