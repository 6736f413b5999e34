/*
 * Declares a dual COM collection of ICaseAccessLog entries, counted by a method rather than a
 * property and read by int index or by name. It is not IEnumerable, so foreach cannot walk it.
 */
namespace BELDEVIK {
    using System.Runtime.InteropServices;


    [ComImport]
    [Guid("6A145006-2FB7-422C-BF9D-F4701FC4BEFD")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface ICaseAccessLogCollection {
        int NumberOfCaseAccessLogs();
        [DispId(4)]
        ICaseAccessLog this[[In] int inIndex] {
            [DispId(4)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [return: MarshalAs(UnmanagedType.Interface)]
        ICaseAccessLog get_NamedItem([In] [MarshalAs(UnmanagedType.BStr)] string bstrName);
    }
}
