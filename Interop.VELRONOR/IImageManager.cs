/*
 * Declares the main COM interface for image records tied to typed record-set rows. A caller can
 * check TableSupportsImaging and RowHasImageRecord, then get, save or delete the row's
 * IImageRecord, or start from GetNewImageRecord. ResolvePathForImage turns one image of a record
 * into a path, a physical page and a volume label. SourceInfo leads to IImageSourceInfo, whose
 * SearchPaths result can be passed back as pPaths.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VELRONOR
{
    [Guid("0AFCACDB-1C31-4A3F-B81B-729964B717F6")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IImageManager
    {
        /// <summary>
        /// The Guid and the declaration order together define the contract, so changing either
        /// breaks the QueryInterface cast or shifts every later call to the wrong slot.
        /// </summary>
        [DispId(1610678272)]
        IImageSourceInfo SourceInfo { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IImageRecord GetImageRecordForRow([MarshalAs(UnmanagedType.Interface), In] ITypedRecordSet pRS);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IImageRecord GetImageRecordByID([MarshalAs(UnmanagedType.BStr), In] string strID);

        /// <summary>
        /// Both enums go to the COM object unchanged. PreserveSig is not set, so a failed HRESULT
        /// from the save surfaces as a COMException.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveImageRecordForRow([MarshalAs(UnmanagedType.Interface), In] ITypedRecordSet pRS, [MarshalAs(UnmanagedType.Interface), In] IImageRecord pRecord, [In] StaleOverwriteBehaviorEnum eOverwrite, [In] ImageValidationEnum eValidate);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteImageRecordForRow([MarshalAs(UnmanagedType.Interface), In] ITypedRecordSet pRS);

        [MethodImpl(MethodImplOptions.InternalCall)]
        bool RowHasImageRecord([MarshalAs(UnmanagedType.Interface), In] ITypedRecordSet pRS);

        /// <summary>
        /// Returns IWritableImageRecord, a different type from the IImageRecord that the row
        /// methods take; IImageManager1 returns IWritableImageRecord0 here instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IWritableImageRecord GetNewImageRecord();

        [MethodImpl(MethodImplOptions.InternalCall)]
        bool TableSupportsImaging([MarshalAs(UnmanagedType.BStr), In] string strTable);

        [MethodImpl(MethodImplOptions.InternalCall)]
        bool TableSupportsMarkups([MarshalAs(UnmanagedType.BStr), In] string strTable);

        /// <summary>
        /// The outcome comes back as an ImageResolutionEnum along with three out values. pPaths
        /// defaults to null in C#, which sends a null interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        ImageResolutionEnum ResolvePathForImage([MarshalAs(UnmanagedType.Interface), In] IImageRecord pImageRecord, [In] int lImageNo, [MarshalAs(UnmanagedType.BStr)] out string strResolvedPath, out int lPhysicalPageNum, [MarshalAs(UnmanagedType.BStr)] out string strVolumeLabel, [MarshalAs(UnmanagedType.Interface), In] IImageSearchPathCollection pPaths = null);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IMarkupManager GetMarkupManager();
    }
}
