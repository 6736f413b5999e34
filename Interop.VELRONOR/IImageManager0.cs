/*
 * Declares an image-manager COM interface built on IImageRecord0 and IImageSourceInfo0 instead of
 * IImageRecord and IImageSourceInfo. Records fetched or created here expose their images as an
 * IImageCollection, and GetNewImage yields IImage objects to fill that collection.
 * SaveImageRecordForRow then writes the record back to the row. Its Guid differs from
 * IImageManager's, so the two are separate QueryInterface targets and cannot be swapped.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VELRONOR
{
    [Guid("EC543A5F-B81F-4BE8-9791-7F806FC767A3")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IImageManager0
    {
        [DispId(1610678272)]
        IImageSourceInfo0 SourceInfo { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IImageRecord0 GetImageRecordForRow([MarshalAs(UnmanagedType.Interface), In] ITypedRecordSet pRS);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IImageRecord0 GetImageRecordByID([MarshalAs(UnmanagedType.BStr), In] string strID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveImageRecordForRow([MarshalAs(UnmanagedType.Interface), In] ITypedRecordSet pRS, [MarshalAs(UnmanagedType.Interface), In] IImageRecord0 pRecord, [In] StaleOverwriteBehaviorEnum eOverwrite, [In] ImageValidationEnum eValidate);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteImageRecordForRow([MarshalAs(UnmanagedType.Interface), In] ITypedRecordSet pRS);

        [MethodImpl(MethodImplOptions.InternalCall)]
        bool RowHasImageRecord([MarshalAs(UnmanagedType.Interface), In] ITypedRecordSet pRS);

        /// <summary>
        /// This is the only manager here that hands out single IImage objects, which
        /// IImageCollection.Add and Insert accept.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IImage GetNewImage();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IImageRecord0 GetNewImageRecord();

        [MethodImpl(MethodImplOptions.InternalCall)]
        bool TableSupportsImaging([MarshalAs(UnmanagedType.BStr), In] string strTable);

        /// <summary>
        /// Both results come back as out parameters, and the marshaler converts the returned BSTR
        /// into strPath.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetMarkupPathForImage([MarshalAs(UnmanagedType.Interface), In] IImageRecord0 pImgRec, [In] int lImageNo, out bool bHasPath, [MarshalAs(UnmanagedType.BStr)] out string strPath);
    }
}
