/*
 * Declares a late-bound COM dispatch interface for a toolbar object: each call goes through
 * IDispatch by the DispId on its attribute, so those numbers, not the method order or names, must
 * match the server. Apart from Create, the members come in get_/set_ pairs that share one DispId
 * and act as indexed properties keyed by a button index and, for menu entries, a tool index. C#
 * cannot reach such parameterized properties with property syntax, so callers invoke the accessor
 * methods directly.
 */
namespace TalsaZa
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    using StdType;

    [Guid("00130004-B1BA-11CE-ABC6-F5B2E79D9E3F"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IAnnToolbar
    {
        /// <summary>
        /// Create takes a position as two floats and an alignment code, and returns the short the
        /// server gives back.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short Create(float x, float y, short iAlign);
        
        /// <summary>
        /// Each setter takes the same indices as its getter and then the new value as its last
        /// argument, in property-put order; set_ButtonTool(0, 3) passes 3 as the ButtonTool value
        /// for button 0.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), SpecialName]
        short get_ButtonTool(short iButtonIndex);
        [SpecialName, DispId(10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void set_ButtonTool(short iButtonIndex, short p1);
        
        [DispId(11), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), SpecialName]
        short get_ButtonToolCount(short iButtonIndex);
        [DispId(11), SpecialName, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void set_ButtonToolCount(short iButtonIndex, short p1);
        
        /// <summary>
        /// Menu entries take two indices, button first and then tool; set_ButtonMenuTool(1, 2, 7)
        /// passes 7 for tool slot 2 of button 1.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(12)]
        short get_ButtonMenuTool(short iButtonIndex, short iToolIndex);
        [DispId(12), SpecialName, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void set_ButtonMenuTool(short iButtonIndex, short iToolIndex, short p2);
        
        [SpecialName, DispId(13), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short get_ButtonMenuTextID(short iButtonIndex, short iToolIndex);
        [SpecialName, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(13)]
        void set_ButtonMenuTextID(short iButtonIndex, short iToolIndex, short p2);
        
        /// <summary>
        /// Text crosses as a BSTR in both directions, while the TextID pair under DispId 13 carries
        /// a short instead.
        /// </summary>
        [SpecialName, DispId(14), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ButtonMenuText(short iButtonIndex, short iToolIndex);
        [DispId(14), SpecialName, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void set_ButtonMenuText(short iButtonIndex, short iToolIndex, [MarshalAs(UnmanagedType.BStr)] string p2);
        
        /// <summary>
        /// Bitmap handles reach managed code as plain 32-bit ints; ComAliasName only records the
        /// OLE_HANDLE type, and nothing in this interface converts or releases them.
        /// </summary>
        [DispId(15), SpecialName, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: ComAliasName("StdType.OLE_HANDLE")]
        int get_ButtonBitmapDown(short iButtonIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), SpecialName, DispId(15)]
        void set_ButtonBitmapDown(short iButtonIndex, [ComAliasName("StdType.OLE_HANDLE")] int p1);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), SpecialName, DispId(16)]
        [return: ComAliasName("StdType.OLE_HANDLE")]
        int get_ButtonBitmapUp(short iButtonIndex);
        [DispId(16), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), SpecialName]
        void set_ButtonBitmapUp(short iButtonIndex, [ComAliasName("StdType.OLE_HANDLE")] int p1);
        
        [SpecialName, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(17)]
        short get_ButtonToolTipTextID(short iButtonIndex);
        [DispId(17), SpecialName, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void set_ButtonToolTipTextID(short iButtonIndex, short p1);
        
        /// <summary>
        /// DispId 0x12 is 18, the next number after 17.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x12)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ButtonToolTipText(short iButtonIndex);
        [DispId(0x12), SpecialName, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void set_ButtonToolTipText(short iButtonIndex, [MarshalAs(UnmanagedType.BStr)] string p1);
    }
}
