/*
 * Declares a dispatch-only COM interface for a menu whose items are addressed by a short index, so
 * every call goes through IDispatch by its DispId.
 */
using System;
using System.Runtime.InteropServices;
namespace TalsaZa
{
	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("00130006-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[TypeLibType(((short)(TypeLibTypeFlags.FDispatchable)))]
	public interface IAnnMenu
	{
		/// <summary>
		/// Each get_/set_ pair shares one DispId because the two methods are the getter and setter
		/// of the same indexed COM property.
		/// </summary>
		[DispId(6)]
		int get_ItemID(short iIndex);
		[DispId(6)]
		void set_ItemID(short iIndex, int p1);
		[DispId(7)]
		short get_ItemType(short iIndex);
		[DispId(7)]
		void set_ItemType(short iIndex, short p1);
		[DispId(8)]
		bool get_ItemChecked(short iIndex);
		[DispId(8)]
		void set_ItemChecked(short iIndex, bool p1);
		[DispId(9)]
		bool get_ItemEnabled(short iIndex);
		[DispId(9)]
		void set_ItemEnabled(short iIndex, bool p1);
		[DispId(2)]
		short DeleteItem(short iIndex);
		[DispId(3)]
		short AddItem([MarshalAs(UnmanagedType.BStr)] string pszString, short iType, int nID, short iIndexBefore);
		/// <summary>
		/// The submenu comes back as a COM interface object of type AnnMenu.
		/// </summary>
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		AnnMenu GetSubMenu(short iIndex);
	}
}
