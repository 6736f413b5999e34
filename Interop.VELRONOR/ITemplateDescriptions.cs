/*
 * Read-only list of ITemplateDescription objects with a count and indexed lookup. There is no
 * enumerator, so callers loop up to Count.
 */
namespace VELRONOR
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType((short) 1), Guid("91930518-B7BE-4A92-A422-42BB6810D233")]
    public interface ITemplateDescriptions
    {
        [DispId(0x60010000)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// IndexerName exposes this indexer as TemplateDescription to languages without C#
        /// indexers.
        /// </summary>
        [DispId(0x60010001), IndexerName("TemplateDescription")]
        ITemplateDescription this[[In] int index] { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
