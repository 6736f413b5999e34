/*
 * Binds a creatable COM annotation toolbar to managed code. Create places the toolbar at a float
 * position with an alignment code. Every other member is a get_/set_ pair that shares one DispId
 * and reads or writes a property of the button at iButtonIndex. The menu properties take a second
 * index, iToolIndex, to pick an entry within that button. All calls are extern and go directly to
 * the COM object.
 */
namespace TalsaZa {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    /// <summary>
    /// ComImport with this Guid lets new AnnToolbarClass() create the COM object, and
    /// ClassInterfaceType.None exposes only the implemented interfaces.
    /// </summary>
    [Guid("00130005-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport()]
    public class AnnToolbarClass : IAnnToolbar, AnnToolbar {
        
        // Methods
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x8)]
        public virtual extern short Create([In()] float x, [In()] float y, [In()] short iAlign);

        // Properties
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName, DispId(15)]
        [return: ComAliasName("StdType.OLE_HANDLE")]
        public virtual extern int get_ButtonBitmapDown([In()] short iButtonIndex);

        /// <summary>
        /// Reads the handle of the button's up bitmap, carried as an int through the OLE_HANDLE
        /// alias, and set_ButtonBitmapUp writes it through the same DispId 16.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName, DispId(16)]
        [return: ComAliasName("StdType.OLE_HANDLE")]
        public virtual extern int get_ButtonBitmapUp([In()] short iButtonIndex);

        /// <summary>
        /// Reads the tool count of button iButtonIndex, which is read and written through DispId
        /// 11.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName, DispId(11)]
        public virtual extern short get_ButtonToolCount([In()] short iButtonIndex);

        /// <summary>
        /// Reads the tool of one menu entry, where the button index and the tool index together
        /// pick that entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName, DispId(12)]
        public virtual extern short get_ButtonMenuTool([In()] short iButtonIndex, [In()] short iToolIndex);

        /// <summary>
        /// Returns the menu entry text, marshaled from a BSTR into a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName, DispId(14)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ButtonMenuText([In()] short iButtonIndex, [In()] short iToolIndex);

        /// <summary>
        /// Reads the numeric text ID of the same entry, a property at DispId 13 that is separate
        /// from the string at DispId 14.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName, DispId(13)]
        public virtual extern short get_ButtonMenuTextID([In()] short iButtonIndex, [In()] short iToolIndex);

        /// <summary>
        /// Reads the tool assigned to the button itself through DispId 10.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName, DispId(10)]
        public virtual extern short get_ButtonTool([In()] short iButtonIndex);

        /// <summary>
        /// Returns the tooltip text as a BSTR string through DispId 18.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName, DispId(18)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ButtonToolTipText([In()] short iButtonIndex);

        /// <summary>
        /// Reads the tooltip text ID at DispId 17, which is kept separate from the string form.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName, DispId(17)]
        public virtual extern short get_ButtonToolTipTextID([In()] short iButtonIndex);

        /// <summary>
        /// Writes the down bitmap handle, passed as an int after the button index.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName, DispId(15)]
        public virtual extern void set_ButtonBitmapDown([In()] short iButtonIndex, [ComAliasName("StdType.OLE_HANDLE")] [In()] int p1);

        /// <summary>
        /// Writes the up bitmap handle through DispId 16, the same DispId as its getter.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName, DispId(16)]
        public virtual extern void set_ButtonBitmapUp([In()] short iButtonIndex, [ComAliasName("StdType.OLE_HANDLE")] [In()] int p1);

        /// <summary>
        /// Writes the tool count of the button through DispId 11.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName, DispId(11)]
        public virtual extern void set_ButtonToolCount([In()] short iButtonIndex, [In()] short p1);

        /// <summary>
        /// A two-index setter takes the button, then the entry, then the new tool value as p2.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName, DispId(12)]
        public virtual extern void set_ButtonMenuTool([In()] short iButtonIndex, [In()] short iToolIndex, [In()] short p2);

        /// <summary>
        /// Writes the menu entry text, which is marshaled as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName, DispId(14)]
        public virtual extern void set_ButtonMenuText([In()] short iButtonIndex, [In()] short iToolIndex, [MarshalAs(UnmanagedType.BStr)] [In()] string p2);

        /// <summary>
        /// Writes the menu entry text ID, the number stored alongside the text string.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName, DispId(13)]
        public virtual extern void set_ButtonMenuTextID([In()] short iButtonIndex, [In()] short iToolIndex, [In()] short p2);

        /// <summary>
        /// Writes the tool of the button itself through DispId 10.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName, DispId(10)]
        public virtual extern void set_ButtonTool([In()] short iButtonIndex, [In()] short p1);

        /// <summary>
        /// Writes the tooltip text, which is marshaled as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName, DispId(18)]
        public virtual extern void set_ButtonToolTipText([In()] short iButtonIndex, [MarshalAs(UnmanagedType.BStr)] [In()] string p1);

        /// <summary>
        /// Writes the tooltip text ID through DispId 17, the same DispId as its getter.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(17)]
        public virtual extern void set_ButtonToolTipTextID([In()] short iButtonIndex, [In()] short p1);
    }
}
