/*
 * Declares the COM query handler. It holds a settable timeout and can run a query for a typed
 * record set, count its rows only, cancel a query by numeric ID, or test-run a query.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace VELRONOR
{
	[ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("91B292BB-68B1-47C6-AF03-B64EA0D54B91")]
	public interface IQueryHandler
	{
		[DispId(0x60020000)]
		int QueryTimeout
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			// The setter's vtable slot follows the getter's, so both must keep their declared
			// order.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ITypedRecordSet ExecuteQuery([In, MarshalAs(UnmanagedType.Interface)] IQuery pQuery);
		[MethodImpl(MethodImplOptions.InternalCall)]
		int ExecuteCount([In, MarshalAs(UnmanagedType.Interface)] IQuery pQuery);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void CancelQuery([In] uint dwQueryID);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void TestQuery([In, MarshalAs(UnmanagedType.Interface)] IQuery pQuery);
	}
}
