/*
 * Declares an IUnknown-based interface reporting, per alert source, a bool for each
 * AlertPermissionsEnum value, a string collection of distribution groups, and a bool for each
 * AlertContextEnum value.
 */
namespace BELDEVIK {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("CA097C7E-8C5C-4391-925A-2A9DC4581EBF")]
    public interface IAlertSourceInfo {
        /// <summary>
        /// IndexerName emits this indexer as a Permission property for other languages. C# reads it
        /// as info[perm].
        /// </summary>
        [DispId(1610678272)]
        [IndexerName("Permission")]
        bool this[[In] AlertPermissionsEnum ePerm] {
            [DispId(1610678272)]
            get;
        }
        [DispId(1610678273)]
        IStringCollection DistributionGroups {
            [DispId(1610678273)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        bool get_SupportsContext([In] AlertContextEnum eContext);
    }
}
