/*
 * Declares a COM factory that takes a table name as a BSTR and returns either an addable record
 * set or a virtual-row record set for it.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace VELRONOR
{
	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("FC4B1806-B111-485C-A38D-374B2AFB3630"), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IRecordSetFactory
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IAddableRecordSet GetAddableRecordSet([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IVirtualRowRecordSet GetIVirtualRowRecordSet([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName);
	}
}
