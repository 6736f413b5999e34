/*
 * Declares a read-only IUnknown-based record of one case access. It holds user and case names, a
 * case GUID and a file path as BSTR strings, open and close times, and an ApplicationTypeEnum. No
 * member has a setter, so every value comes from the native object.
 */
namespace BELDEVIK {
    using System.Runtime.InteropServices;
    using System;


    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("E706D638-96BB-4DAA-9B77-D3FB36D15BFB")]
    public interface ICaseAccessLog {
        [DispId(1610678272)]
        string UserName {
            [DispId(1610678272)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [DispId(1610678273)]
        string caseName {
            [DispId(1610678273)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// The case GUID arrives as a string, not System.Guid, so callers needing a Guid must parse
        /// it.
        /// </summary>
        [DispId(1610678274)]
        string caseGuid {
            [DispId(1610678274)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [DispId(1610678275)]
        string CIFilePath {
            [DispId(1610678275)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// Both timestamps are converted from OLE Automation DATE values, which hold no time zone.
        /// </summary>
        [DispId(1610678276)]
        DateTime CaseOpenDT {
            [DispId(1610678276)]
            get;
        }
        [DispId(1610678277)]
        DateTime CaseCloseDT {
            [DispId(1610678277)]
            get;
        }
        [DispId(1610678278)]
        ApplicationTypeEnum ApplicationType {
            [DispId(1610678278)]
            get;
        }
    }
}
