/*
 * Declares COM interop types for a native type library: one dual interface over a writable
 * collection of record set fields, plus the enumerations its API uses. The runtime supplies every
 * method body and marshals arguments across the COM boundary. The four typed UDL property enums
 * together cover every UDLPropertyEnum value except UDL_None, each value in exactly one of them
 * and under the matching name and number.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace BELDEVIK
{

	/// <summary>
	/// The declaration order of members fixes the vtable slots, so base interface members are
	/// redeclared here in the same order. Reordering or removing any of them would make calls land
	/// on the wrong native method. The dual flags allow calls through the vtable or through
	/// IDispatch by DispId.
	/// </summary>
	[ComImport, Guid("1878DA89-0025-4736-A6CF-E5BA8599E939"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IWritableRecordSetFieldCollection : IRecordSetFieldCollection
	{
		[DispId(1)]
		int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1)]
			get;
		}
		/// <summary>
		/// IndexerName exposes this indexer as the COM property NamedItem, while C# callers write
		/// collection["name"]; the name is passed as a BSTR.
		/// </summary>
		[IndexerName("NamedItem")]
		[DispId(2)]
		IRecordSetField this[[MarshalAs(UnmanagedType.BStr), In] string bstrName]
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(2)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// This lookup accepts a VARIANT, so callers may pass any object the marshaler can convert.
		/// SpecialName marks it as a property getter even though C# sees a plain method.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IRecordSetField get_ItemByVariant([MarshalAs(UnmanagedType.Struct), In] object vtItem);
		/// <summary>
		/// Lets a caller test for a key before asking for a field, instead of relying on the error
		/// a lookup might raise.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(4)]
		bool ItemExists([MarshalAs(UnmanagedType.Struct), In] object vtItem);
		/// <summary>
		/// DispId 0 makes this the default member, so late-bound clients reach it with
		/// collection(i).
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IRecordSetField get_Item([In] int inIndex);
		/// <summary>
		/// DispId -4 is the standard COM new-enum id, and the custom marshaler adapts the native
		/// IEnumVARIANT into an IEnumerator, which makes foreach work over the collection.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		System.Collections.IEnumerator GetEnumerator();
		/// <summary>
		/// Add and Remove are the two members that change the collection; the others only read it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(5)]
		void Add([MarshalAs(UnmanagedType.Interface), In] IRecordSetField inItem);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(6)]
		void Remove([In] int inIndex);
	}

	[Guid("7D108028-7EB9-4315-8F9F-CC2C9010225C")]
	public enum ImageCallbackStatus
	{
		ICS_Success = 0,
		ICS_Failure = 1
	}

	[Guid("2A109D09-9A17-4EFC-ABC8-CA335E786936")]
	public enum ImgInfoColumnEnum
	{
		IIC_ImgTag = 0,
		IIC_DefDir = 1,
		IIC_ImgFiles = 2,
		IIC_Pages = 3,
		IIC_LongName = 4
	}

	[Guid("2B402AFF-17A1-47DE-A11B-98E24CC851CD")]
	public enum OneFileOnePageBehaviorEnum
	{
		OFOP_TrustPageCount = 0,
		OFOP_DontTrustPageCount = 1
	}

	[Guid("E3E1C049-71C1-46FF-8043-0187BFE18250")]
	public enum ReviewSetTypeEnum
	{
		RST_Unknown = 0,
		RST_Core = 1,
		RST_DocumentCollection = 2
	}

	[Guid("24F648F4-101F-41A8-BC99-CFF5C3DB780E")]
	public enum SearchFieldHandlingEnum
	{
		SFH_Discard = 0,
		SFH_Error = 1,
		SFH_Accept = 2
	}

	/// <summary>
	/// The values reuse the UDLPropertyEnum numbers, so a value can be cast to UDLPropertyEnum;
	/// members are not listed in numeric order, but every value is explicit.
	/// </summary>
	[Guid("157C7373-A154-4E1A-86EB-94F808C130B6")]
	public enum UDLBoolPropertyEnum
	{
		UDLB_PersistSecurityInfo = 9,
		UDLB_UseIndexingService = 31,
		UDLB_CountFirst = 40,
		UDLB_FTTagColIsContents = 37,
		UDLB_SQLSP = 64,
		UDLB_IsPeople = 74,
		UDLB_IsEvents = 75,
		UDLB_PreviewSort = 65
	}

	/// <summary>
	/// The numbers match UDLPropertyEnum, for example UDLL_Timeout and UDL_Timeout are both 69.
	/// </summary>
	[Guid("F92AEA1A-D75E-4763-8207-A134A39881ED")]
	public enum UDLLongPropertyEnum
	{
		UDLL_MaxRecords = 41,
		UDLL_MaxPreviewRecords = 42,
		UDLL_Timeout = 69,
		UDLL_CaseID = 72
	}

	/// <summary>
	/// Value 24 has no member, so a cast from 24 gives an unnamed value.
	/// </summary>
	[Guid("C4FBF818-23B4-4BE8-9AD2-28C8AA31E669")]
	public enum UDLPropertyEnum
	{
		UDL_None = 0,
		UDL_RemoteServer = 1,
		UDL_Provider = 2,
		UDL_RemoteProvider = 3,
		UDL_DataSource = 4,
		UDL_InitialCatalog = 5,
		UDL_IntegratedSecurity = 6,
		UDL_UserID = 7,
		UDL_Password = 8,
		UDL_PersistSecurityInfo = 9,
		UDL_NetworkAddress = 10,
		UDL_NetworkLibrary = 11,
		UDL_ExtendedProperties = 12,
		UDL_Handler = 13,
		UDL_Location = 14,
		UDL_Mode = 15,
		UDL_Server = 16,
		UDL_Database = 17,
		UDL_Description = 18,
		UDL_Table = 19,
		UDL_ColumnNames = 20,
		UDL_AnyTextSearchColumns = 21,
		UDL_SearchPhrase = 22,
		UDL_SortField = 23,
		UDL_DateField = 25,
		UDL_DateField2 = 26,
		UDL_IssueField = 27,
		UDL_UserTag = 28,
		UDL_ImgRoot = 29,
		UDL_ImgMarkupDir = 30,
		UDL_UseIndexingService = 31,
		UDL_FTUDL = 32,
		UDL_FTRoot = 33,
		UDL_DocDBFTTagCol = 34,
		UDL_FTDBFTTagCol = 35,
		UDL_FTDBFTCol = 36,
		UDL_FTTagColIsContents = 37,
		UDL_Script = 38,
		UDL_DocIDCol = 39,
		UDL_CountFirst = 40,
		UDL_MaxRecords = 41,
		UDL_MaxPreviewRecords = 42,
		UDL_ImgUDL = 43,
		UDL_DocDBImgTagCol = 44,
		UDL_ImgDBImgTagCol = 45,
		UDL_ImgDefDirCol = 46,
		UDL_ImgFileSeparator = 47,
		UDL_ImgMappedVolDrive = 48,
		UDL_ImgImgFilesCol = 49,
		UDL_HandlerSQLID = 50,
		UDL_ImgNoteDocIDCol = 51,
		UDL_ImgNoteIDCol = 52,
		UDL_ImgNoteXYCol = 53,
		UDL_ImgNoteNoteCol = 54,
		UDL_ImgNotePageCol = 55,
		UDL_ImgNoteDateCol = 56,
		UDL_ImgNoteAuthorCol = 57,
		UDL_ImgNoteIssueCol = 58,
		UDL_ImgMarkupDocIDCol = 59,
		UDL_ImgMarkupPageCol = 60,
		UDL_ImgMarkupDataCol = 61,
		UDL_TimeStampCol = 62,
		UDL_UniqueKeyCol = 63,
		UDL_SQLSP = 64,
		UDL_PreviewSort = 65,
		UDL_ImgPages = 66,
		UDL_SQLSecurity = 67,
		UDL_DirFormat = 68,
		UDL_Timeout = 69,
		UDL_FormName = 70,
		UDL_EDocsRoot = 71,
		UDL_CaseID = 72,
		UDL_TablesXML = 73,
		UDL_IsPeople = 74,
		UDL_IsEvents = 75,
		UDL_BriefcaseType = 76
	}

	/// <summary>
	/// Covers the three UDLPropertyEnum entries not in any of the bool, long or string enums: 20,
	/// 21 and 23.
	/// </summary>
	[Guid("33ADB0DB-A447-4042-93E8-8C2539760309")]
	public enum UDLStringCollectionPropertyEnum
	{
		UDLSC_ColumnNames = 20,
		UDLSC_AnyTextSearchColumns = 21,
		UDLSC_SortField = 23
	}

	[Guid("59DE4EFE-245D-4FA4-975B-4A7B31E99E3C")]
	public enum UDLStringPropertyEnum
	{
		UDLS_RemoteServer = 1,
		UDLS_Provider = 2,
		UDLS_RemoteProvider = 3,
		UDLS_DataSource = 4,
		UDLS_InitialCatalog = 5,
		UDLS_IntegratedSecurity = 6,
		UDLS_UserID = 7,
		UDLS_Password = 8,
		UDLS_NetworkAddress = 10,
		UDLS_NetworkLibrary = 11,
		UDLS_ExtendedProperties = 12,
		UDLS_Handler = 13,
		UDLS_Location = 14,
		UDLS_Mode = 15,
		UDLS_Server = 16,
		UDLS_Database = 17,
		UDLS_Description = 18,
		UDLS_Table = 19,
		UDLS_SearchPhrase = 22,
		UDLS_DateField = 25,
		UDLS_DateField2 = 26,
		UDLS_IssueField = 27,
		UDLS_UserTag = 28,
		UDLS_ImgRoot = 29,
		UDLS_ImgMarkupDir = 30,
		UDLS_FTUDL = 32,
		UDLS_FTRoot = 33,
		UDLS_DocDBFTTagCol = 34,
		UDLS_FTDBFTTagCol = 35,
		UDLS_FTDBFTCol = 36,
		UDLS_Script = 38,
		UDLS_DocIDCol = 39,
		UDLS_ImgUDL = 43,
		UDLS_DocDBImgTagCol = 44,
		UDLS_ImgDBImgTagCol = 45,
		UDLS_ImgDefDirCol = 46,
		UDLS_ImgFileSeparator = 47,
		UDLS_ImgMappedVolDrive = 48,
		UDLS_ImgImgFilesCol = 49,
		UDLS_HandlerSQLID = 50,
		UDLS_ImgNoteDocIDCol = 51,
		UDLS_ImgNoteIDCol = 52,
		UDLS_ImgNoteXYCol = 53,
		UDLS_ImgNoteNoteCol = 54,
		UDLS_ImgNotePageCol = 55,
		UDLS_ImgNoteDateCol = 56,
		UDLS_ImgNoteAuthorCol = 57,
		UDLS_ImgNoteIssueCol = 58,
		UDLS_ImgMarkupDocIDCol = 59,
		UDLS_ImgMarkupPageCol = 60,
		UDLS_ImgMarkupDataCol = 61,
		UDLS_TimeStampCol = 62,
		UDLS_UniqueKeyCol = 63,
		UDLS_ImgPages = 66,
		UDLS_SQLSecurity = 67,
		UDLS_DirFormat = 68,
		UDLS_FormName = 70,
		UDLS_EDocsRoot = 71,
		UDLS_TablesXML = 73,
		UDLS_BriefcaseType = 76
	}

	/// <summary>
	/// Discard and Error swap numbers compared with SearchFieldHandlingEnum: SFH_Discard is 0 and
	/// SUC_Discard is 1. An integer cast between the two enums therefore changes the meaning, so
	/// map them by name.
	/// </summary>
	[Guid("B06D637D-F4FE-4D0A-BAC5-331216582F2B")]
	public enum UnknownColumnHandlingEnum
	{
		SUC_Error = 0,
		SUC_Discard = 1,
		SUC_MakeAnytext = 2
	}

}
