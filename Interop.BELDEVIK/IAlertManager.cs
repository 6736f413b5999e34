/*
 * Declares the IUnknown-based entry point for alerts. SourceInfo describes the source, and
 * GetMyAlerts turns a DefaultAlertSearch into an IAlertCollection. Single alerts are fetched by
 * string ID, created by GetNewAlert, saved with a StaleOverwriteBehaviorEnum choice that returns a
 * BSTR, or deleted by ID or by object. Calls bind by vtable slot, so member order must match the
 * native interface.
 */
namespace BELDEVIK {
    using System.Runtime.InteropServices;


    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("B43D6B6F-7366-4C67-91F0-A3F6EB8F498E")]
    public interface IAlertManager {
        [DispId(1610678272)]
        IAlertSourceInfo SourceInfo {
            [DispId(1610678272)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [return: MarshalAs(UnmanagedType.Interface)]
        IAlertCollection GetMyAlerts([In] [MarshalAs(UnmanagedType.Interface)] DefaultAlertSearch pSearch);
        [return: MarshalAs(UnmanagedType.Interface)]
        DefaultAlert GetAlert([In] [MarshalAs(UnmanagedType.BStr)] string strID);
        void DeleteAlertByID([In] [MarshalAs(UnmanagedType.BStr)] string strID);
        void DeleteAlert([In] [MarshalAs(UnmanagedType.Interface)] DefaultAlert pAlert);
        [return: MarshalAs(UnmanagedType.BStr)]
        string SaveAlert([In] [MarshalAs(UnmanagedType.Interface)] DefaultAlert pAlert, [In] StaleOverwriteBehaviorEnum eStaleBehavior);
        [return: MarshalAs(UnmanagedType.Interface)]
        DefaultAlert GetNewAlert();
    }
}
