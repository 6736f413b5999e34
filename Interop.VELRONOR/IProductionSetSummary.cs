/*
 * Declares a read-only COM view of a production set summary: its identifying text, status, change
 * history and member count. Each property is a getter fetched from the native component, with
 * strings marshaled as BSTRs.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace VELRONOR
{
	/// <summary>
	/// InterfaceIsIUnknown makes calls go through the vtable in declaration order, so reordering
	/// these properties would call the wrong native slots.
	/// </summary>
	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("C8181709-FC4C-4D55-9185-AF56F906AE7C"), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IProductionSetSummary
	{
		[DispId(0x60020000)]
		string ProductionSetID
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(0x60020001)]
		string Title
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(0x60020002)]
		string Description
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(0x60020003)]
		string SourceTable
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(0x60020004)]
		string PreferredForm
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(0x60020005)]
		ProductionSetStatusEnum Status
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(0x60020006)]
		IChangeHistory ChangeHistory
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		[DispId(0x60020007)]
		int NumMembers
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
	}
}
