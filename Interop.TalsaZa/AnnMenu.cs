/*
 * Binds a creatable COM annotation menu to managed code. Every member is an extern call that is
 * forwarded to the COM object. Items are addressed by a short index, GetSubMenu returns the menu
 * under an index, and each item property is a get_/set_ pair that shares one DispId.
 */
namespace TalsaZa {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    /// <summary>
    /// With ComImport and this Guid, new AnnMenuClass() creates the COM object that has this class
    /// ID.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("00130007-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class AnnMenuClass : IAnnMenu, AnnMenu {
        
        // Methods
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AnnMenu GetSubMenu([In()] short iIndex);

        /// <summary>
        /// Inserts the text, type and ID before iIndexBefore, and the text is passed as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x3)]
        public virtual extern short AddItem([MarshalAs(UnmanagedType.BStr)] [In()] string pszString, [In()] short iType, [In()] int nID, [In()] short iIndexBefore);

        /// <summary>
        /// Removes item iIndex, and PreserveSig returns the native short result unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x2)]
        public virtual extern short DeleteItem([In()] short iIndex);

        // Properties
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName, DispId(8)]
        public virtual extern bool get_ItemChecked([In()] short iIndex);

        /// <summary>
        /// Reads the item ID, and set_ItemID writes it through the same DispId 6.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName, DispId(6)]
        public virtual extern int get_ItemID([In()] short iIndex);

        /// <summary>
        /// Reads the enabled flag of item iIndex through DispId 9.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName, DispId(0x9)]
        public virtual extern bool get_ItemEnabled([In()] short iIndex);

        /// <summary>
        /// Reads the item type as a short through DispId 7.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName, DispId(7)]
        public virtual extern short get_ItemType([In()] short iIndex);

        /// <summary>
        /// The setters take the index first and the new value p1 last.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName, DispId(8)]
        public virtual extern void set_ItemChecked([In()] short iIndex, [In()] bool p1);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName, DispId(6)]
        public virtual extern void set_ItemID([In()] short iIndex, [In()] int p1);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName, DispId(0x9)]
        public virtual extern void set_ItemEnabled([In()] short iIndex, [In()] bool p1);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName, DispId(7)]
        public virtual extern void set_ItemType([In()] short iIndex, [In()] short p1);
    }
}
