/*
 * Reads column metadata. The indexer returns a string for a meta-column enum value, and
 * get_ColumnsOfType returns a string collection for a given field property.
 */
namespace VELRONOR
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("2FE1ED70-8914-417B-B211-0B9621BDC310"), InterfaceType((short) 1), TypeLibType((short) 0x100)]
    public interface ITableFieldCollection
    {
        [DispId(0x60010000), IndexerName("MetaColumn")]
        string this[[In] FormDescriptionMetaColumnEnum MetaColumn] { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// SpecialName together with the get_ prefix marks this as the getter of a parameterized
        /// property, which C# cannot declare. C# callers therefore call it as an ordinary method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        IStringCollection get_ColumnsOfType([In] FormFieldPropertyEnum fieldProp);
    }
}
