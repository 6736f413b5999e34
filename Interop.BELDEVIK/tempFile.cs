/*
 * Declares two COM dispatch interfaces that give managed code read-only, indexed access to
 * collections of two element types. Each pairs a Count with an integer indexer whose getter the
 * runtime forwards to the COM object, and that getter returns an interface pointer.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace BELDEVIK
{

	[ComImport, Guid("D293E6BB-2A51-420C-9F9C-4DD7FF110A85"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
	public interface IReviewSetCollection
	{
		[DispId(1)]
		int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		/// <summary>
		/// Index bounds are enforced by the COM object, not by this declaration.
		/// </summary>
		[DispId(2)]
		DefaultReviewSet this[[In] int lIndex]
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}

	[ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible), Guid("5F50734F-0A7E-4EED-8C7E-B777320103D2")]
	public interface IReviewSetInfoCollection
	{
		[DispId(1)]
		int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(2)]
		DefaultReviewSetInfo this[[In] int lIndex]
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
