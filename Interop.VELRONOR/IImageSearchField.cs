/*
 * Declares a COM search-field interface that extends ISearchField with a read-only FilterType and
 * a settable SearchType.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VELRONOR
{
    [Guid("74BEC634-BB8B-46CC-9BCE-BD9EEDC8C329")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IImageSearchField : ISearchField
    {
        [DispId(1610678272)]
        FilterTypeEnum FilterType { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// This is the only settable member here, and its value is passed to the COM object as an
        /// ImageSearchTypeEnum.
        /// </summary>
        [DispId(1610743808)]
        ImageSearchTypeEnum SearchType { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
    }
}
