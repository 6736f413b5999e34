/*
 * Declares a dual COM collection of record set fields. A field can be looked up by name, by
 * variant or by integer index, its presence can be tested, and the collection can be enumerated
 * with foreach.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace VELRONOR
{
	[ComImport, Guid("A10C3CA1-D1FD-4E8F-8729-9DC9076AA57F"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IRecordSetFieldCollection : IEnumerable
	{
		[DispId(1)]
		int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
			get;
		}
		/// <summary>
		/// IndexerName exposes the string indexer as NamedItem, keeping it apart from the integer
		/// accessor get_Item.
		/// </summary>
		[DispId(2), IndexerName("NamedItem")]
		IRecordSetField this[[In, MarshalAs(UnmanagedType.BStr)] string bstrName]
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// The argument is passed as a VARIANT, so the native side decides how to read it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(3), SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		IRecordSetField get_ItemByVariant([In, MarshalAs(UnmanagedType.Struct)] object vtItem);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
		bool ItemExists([In, MarshalAs(UnmanagedType.Struct)] object vtItem);
		/// <summary>
		/// DispId 0 makes this the default member for late-bound callers.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0), SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		IRecordSetField get_Item([In] int inIndex);
		/// <summary>
		/// DispId -4 is the standard enumerator member; the custom marshaler wraps the native
		/// IEnumVARIANT as an IEnumerator.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
	}
}
