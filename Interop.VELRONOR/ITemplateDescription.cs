/*
 * A read-only pair of strings, an ID and a value, each returned as a BSTR. Objects of this type
 * are what the ITemplateDescriptions indexer returns.
 */
namespace VELRONOR
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType((short) 1), Guid("3F77794A-9B2A-47D5-9C3D-A41850353472")]
    public interface ITemplateDescription
    {
        [DispId(0x60010000)]
        string ID { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        
        [DispId(0x60010001)]
        string Value { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    }
}
