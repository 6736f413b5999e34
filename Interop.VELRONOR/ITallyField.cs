/*
 * Names the field to tally, either as a virtual column enum value or by field name. An instance of
 * this type is passed to each ITallyProvider method.
 */
namespace VELRONOR
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType((short) 1), TypeLibType((short) 0x100), Guid("A503F556-2FC8-41DF-BDA0-3E02EC8C9294")]
    public interface ITallyField
    {
        [DispId(0x60010000)]
        TallyableVirtualColumnEnum VirtualColumn { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(0x60010002)]
        string FieldName { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }
}
