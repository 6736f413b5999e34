/*
 * Declares a COM image-manager interface that repeats IImageManager's row, record and path members
 * but replaces GetMarkupManager with markup calls on the manager itself. Markups are addressed by
 * image record and image index. A caller can test RowHasMarkups, ImageRecordHasMarkups or
 * ImageHasMarkups, then read a container with GetMarkupsForImage, write one with
 * SetMarkupsForImage, or delete markups. GetNewMarkups supplies a new IMarkupContainer that can be
 * passed to SetMarkupsForImage.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VELRONOR
{
    [Guid("F6B29558-4B8F-4617-A159-DB37F03A9E3A")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IImageManager1
    {
        [DispId(1610678272)]
        IImageSourceInfo SourceInfo { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IImageRecord GetImageRecordForRow([MarshalAs(UnmanagedType.Interface), In] ITypedRecordSet pRS);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IImageRecord GetImageRecordByID([MarshalAs(UnmanagedType.BStr), In] string strID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveImageRecordForRow([MarshalAs(UnmanagedType.Interface), In] ITypedRecordSet pRS, [MarshalAs(UnmanagedType.Interface), In] IImageRecord pRecord, [In] StaleOverwriteBehaviorEnum eOverwrite, [In] ImageValidationEnum eValidate);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteImageRecordForRow([MarshalAs(UnmanagedType.Interface), In] ITypedRecordSet pRS);

        [MethodImpl(MethodImplOptions.InternalCall)]
        bool RowHasImageRecord([MarshalAs(UnmanagedType.Interface), In] ITypedRecordSet pRS);

        /// <summary>
        /// Unlike IImageManager, this returns IWritableImageRecord0, while the other record members
        /// still take or return IImageRecord.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IWritableImageRecord0 GetNewImageRecord();

        [MethodImpl(MethodImplOptions.InternalCall)]
        bool TableSupportsImaging([MarshalAs(UnmanagedType.BStr), In] string strTable);

        [MethodImpl(MethodImplOptions.InternalCall)]
        bool TableSupportsMarkups([MarshalAs(UnmanagedType.BStr), In] string strTable);

        /// <summary>
        /// Same signature as IImageManager.ResolvePathForImage, including the optional pPaths that
        /// defaults to null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        ImageResolutionEnum ResolvePathForImage([MarshalAs(UnmanagedType.Interface), In] IImageRecord pImageRecord, [In] int lImageNo, [MarshalAs(UnmanagedType.BStr)] out string strResolvedPath, out int lPhysicalPageNum, [MarshalAs(UnmanagedType.BStr)] out string strVolumeLabel, [MarshalAs(UnmanagedType.Interface), In] IImageSearchPathCollection pPaths = null);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IMarkupContainer GetNewMarkups();

        /// <summary>
        /// Takes the whole record, whereas ImageHasMarkups below also takes an lIndex to pick one
        /// image.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool ImageRecordHasMarkups([MarshalAs(UnmanagedType.Interface), In] IImageRecord pImageRecord);

        [MethodImpl(MethodImplOptions.InternalCall)]
        bool RowHasMarkups([MarshalAs(UnmanagedType.Interface), In] ITypedRecordSet pRS);

        [MethodImpl(MethodImplOptions.InternalCall)]
        bool ImageHasMarkups([MarshalAs(UnmanagedType.Interface), In] IImageRecord pImageRecord, [In] int lIndex);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IMarkupContainer GetMarkupsForImage([MarshalAs(UnmanagedType.Interface), In] IImageRecord pImageRecord, [In] int lIndex);

        /// <summary>
        /// Takes the same StaleOverwriteBehaviorEnum as SaveImageRecordForRow and passes it to the
        /// COM side unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetMarkupsForImage([MarshalAs(UnmanagedType.Interface), In] IImageRecord pImageRecord, [In] int lIndex, [MarshalAs(UnmanagedType.Interface), In] IMarkupContainer pMarkups, [In] StaleOverwriteBehaviorEnum eOverwrite);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteMarkupsForImage([MarshalAs(UnmanagedType.Interface), In] IImageRecord pImageRecord, [In] int lIndex);
    }
}
