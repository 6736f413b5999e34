using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace BELDEVIK
{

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
		[IndexerName("NamedItem")]
		[DispId(2)]
		IRecordSetField this[[MarshalAs(UnmanagedType.BStr), In] string bstrName]
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(2)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IRecordSetField get_ItemByVariant([MarshalAs(UnmanagedType.Struct), In] object vtItem);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(4)]
		bool ItemExists([MarshalAs(UnmanagedType.Struct), In] object vtItem);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IRecordSetField get_Item([In] int inIndex);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		System.Collections.IEnumerator GetEnumerator();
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

	[Guid("E2B0C913-383A-4FF7-8E81-CF9FE638D3F9")]
	public enum ImageRecordBuilderErrorEnum
	{
		IRB_ReportError = 0,
		IRB_IgnoreError = 1
	}

	[Guid("48ADA5F9-796A-4E26-83D5-3FA856F3CBB5")]
	public enum ImageSearchPathEnum
	{
		ISP_All = -1,
		ISP_None = 0,
		ISP_LocalDrive = 1,
		ISP_NetworkShare = 2,
		ISP_RemovableMedia = 4,
		ISP_ImageTower = 8,
		ISP_URL = 16
	}

	[Guid("1CECC811-10E0-4B55-BC5A-63010838D1B5")]
	public enum ImageSearchTypeEnum
	{
		SIS_HasImage = 1,
		SIS_HasNoImage = 2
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

	[Guid("C639DA5F-5866-4E8F-ADB7-AF0B50653197")]
	public enum LineNumberingModeEnum
	{
		LN_Unknown = -1,
		LN_CountPhysicalLines = 0,
		LN_LookAtLineStart = 1
	}

	[Guid("82C10D0C-9DE8-42B0-8A43-4E850D23ED0F")]
	public enum LoginResultEnum
	{
		Success = 0,
		Failure = 1,
		LockedOut = 2,
		InsufficientLicenses = 3
	}

	[Guid("3F0C6370-2E22-4310-8E98-78D574ABE562")]
	public enum LognameSearchOperatorEnum
	{
		LOG_Unspecified = 0,
		LOG_Equals = 1,
		LOG_Contains = 2,
		LOG_NotEquals = 3,
		LOG_Exists = 4,
		LOG_Fails = 5
	}

	[Guid("5826645B-E7CC-4707-A5A1-5CAB83A1C48F")]
	public enum LogoutTypeEnum
	{
		GracefulLogout = 0,
		Killed = 1,
		TimeoutSwept = 2,
		DoubleLoginKilled = 3
	}

	[Guid("EE2020EC-A3F5-4E21-BDED-400571422064")]
	public enum MarksetSearchTypeEnum
	{
		MST_Unknown = 0,
		MST_RecordsInMarkset = 1,
		MST_RecordsNotInMarkset = 2
	}

	[Guid("D63349C7-4059-44EB-8CCA-1B1CF6DE02D3")]
	public enum MetricsOperationTypeEnum
	{
		MOT_None = 0,
		MOT_GlobalReplace = 1
	}

	[Guid("A778F0E3-3EB7-4177-91D1-EB1292A1EFBF")]
	public enum MetricsStatusEnum
	{
		MS_None = 0,
		MS_Success = 1,
		MS_Failure = 2,
		MS_Undone = 3,
		MS_CompletedWithErrors = 4,
		MS_UndoneWithErrors = 5,
		MS_Cancelled = 6
	}

	[Guid("869F9D2B-5988-4580-A436-A9832F39F435")]
	public enum MultiEntrySearchTypeEnum
	{
		SME_Unknown = 0,
		SME_Equals = 1,
		SME_Contains = 2,
		SME_NotEqual = 3
	}

	[Guid("0082DF45-003B-445A-802C-FDC2222307CE")]
	public enum MultiLookupLocationEnum
	{
		SML_EOF = -1,
		SML_BOF = -2
	}

	[Guid("280D50D6-BB17-4234-9DFB-0CD985D5075E")]
	public enum OCRSearchTypeEnum
	{
		OCR_HasOCR = 1,
		OCR_HasNoOCR = 2,
		OCR_Contains = 3
	}

	[Guid("2265EADA-055C-43AE-9B74-A245D346D85B")]
	public enum ObjectFactorySubsystemEnum
	{
		OFS_None = 0,
		OFS_Schema = 1,
		OFS_Forms = 2,
		OFS_Imaging = 3
	}

	[Guid("7CDD8636-69A2-48A7-8700-0125311CBA31")]
	public enum ObjectTypeEnum
	{
		OT_QueryHandler = 1,
		OT_SchemaReader = 2,
		OT_SchemaChanger = 3,
		OT_HotFactManager = 4,
		OT_RecordSetFactory = 5,
		OT_RecordSetBuilder = 6,
		OT_QueryRefiner = 7,
		OT_PermissionReader = 8,
		OT_DBSysInfoReader = 9,
		OT_IntelliParser = 10,
		OT_ProductionSetManager = 11,
		OT_OCRManager = 12,
		OT_AlertManager = 13,
		OT_MarkSetBuilder = 14,
		OT_ImageManager = 15,
		OT_EDocManager = 16,
		OT_FormDescriptionProvider = 17,
		OT_HotFactAdmin = 19,
		OT_OCRImporterFactory = 20,
		OT_TallyProvider = 21,
		OT_VocabularyPopulator = 22,
		OT_OCRIndexer = 23,
		OT_EDocIndexer = 24,
		OT_VocabProviderFactory = 25,
		OT_DocVerifyProvider = 26,
		OT_BriefcaseManager = 27,
		OT_FuzzyVocabProviderFactory = 28,
		OT_FamilyRecordFinderFactory = 29,
		OT_DataLoaderFactory = 30,
		OT_FamilyRecordSorterFactory = 31,
		OT_RelatedRecordFinderFactory = 32,
		OT_ComparerFactory = 33,
		OT_ServerTimeProvider = 34,
		OT_FormDescriptionAdmin = 35,
		OT_VirtualColumnUpdater = 36,
		OT_GlobalReplaceFactory = 37,
		OT_ScratchTableManager = 38,
		OT_TableLockManager = 39
	}

	[Guid("2B402AFF-17A1-47DE-A11B-98E24CC851CD")]
	public enum OneFileOnePageBehaviorEnum
	{
		OFOP_TrustPageCount = 0,
		OFOP_DontTrustPageCount = 1
	}

	[Guid("7EBE4634-DBAF-4110-B8E2-17AAC8B32787")]
	public enum PageBreakModeEnum
	{
		PB_Unknown = -1,
		PB_Amicus = 0,
		PB_FormFeed = 1,
		PB_LinesPerPage = 2
	}

	[Guid("6D0286C7-5ADB-42AE-8805-5DCFB6CE8D1D")]
	public enum ParametersEnum
	{
		DisableFutureLoginsIBlaze = 0,
		DisableFutureLoginsWebBlaze = 1,
		CurrentIBlazeVersion = 2,
		CurrentWebBlazeVersion = 3,
		MinimumIBlazeVersion = 4,
		MinimumWebBlazeVersion = 5,
		SessionSweeperTimeoutMinutes = 6,
		LockoutTimeoutMinutes = 7,
		LoginFailureTimeoutMinutes = 8,
		MaximumLoginFailures = 9,
		SessionLogsClearDaysOld = 10,
		MessagesClearDaysOld = 11,
		IBlazeHeartbeatDelaySeconds = 12,
		MaxLicenseUsageCount = 13,
		MaxLicenseUsageDateTime = 14,
		CurrentSWAdminVersion = 15,
		MinimumSWAdminVersion = 16,
		KillRequestClientTimeoutSeconds = 17,
		MobileLicenseExpirationPeriod = 18,
		MobileLicenseWarningPeriod = 19
	}

	[Guid("B496802C-767E-4566-9F46-C349693573D4")]
	public enum ProductionNumberStatusEnum
	{
		PNS_Unknown = 0,
		PNS_ProductionNumberSet = 1,
		PNS_ProductionNumberNotSet = 2
	}

	[Guid("5200FEF9-1ABC-426A-BAB1-5B696F490E6F")]
	public enum ProductionSearchFieldEnum
	{
		PSF_All = -1,
		PSF_Unspecified = 0,
		PSF_Title = 1,
		PSF_Description = 2,
		PSF_ID = 4,
		PSF_ProductionNumber = 8,
		PSF_ProductionSetID = 16
	}

	[Guid("EF0383E0-4248-4E2D-BB57-6C5E52174829")]
	public enum ProductionSearchOperatorEnum
	{
		PSO_Unspecified = 0,
		PSO_Equals = 1,
		PSO_Contains = 2,
		PSO_NotEquals = 3,
		PSO_Exists = 4,
		PSO_Fails = 5
	}

	[Guid("069A1BEC-E29A-4314-A55E-48A4D1126617")]
	public enum ProductionSearchTypeEnum
	{
		PST_Unspecified = 0,
		PST_FieldSearch = 1,
		PST_StatusSearch = 2,
		PST_ProductionNumberStatusSearch = 4,
		PST_DocumentProductionTypeSearch = 8
	}

	[Guid("ABE20191-AF49-4B4E-8E89-280C8B59E684")]
	public enum ProductionSetStatusEnum
	{
		PS_Unspecified = 0,
		PS_Preliminary = 10,
		PS_ReadyForProduction = 34,
		PS_InProduction = 37,
		PS_Produced = 40
	}

	[Guid("21D1A697-F690-40A1-9247-38CD3F9D5AD5")]
	public enum QueryOperatorEnum
	{
		QO_None = 0,
		QO_Contains = 1,
		QO_EqualTo = 2,
		QO_NotEqualTo = 3,
		QO_GreaterThanOrEqualTo = 4,
		QO_LessThanOrEqualTo = 5,
		QO_GreaterThan = 6,
		QO_LessThan = 7,
		QO_Exists = 8,
		QO_Fails = 9,
		QO_BeginsWith = 10,
		QO_EndsWith = 11
	}

	[Guid("099360F2-AEC4-498D-ABD8-6121C34663D8")]
	public enum QueryPropertyEnum
	{
		QP_ForceAsciiSort = 0
	}

	[Guid("E672B9BA-E876-47B9-931A-C964918B8DF3")]
	public enum RecordSetMembershipSearchEnum
	{
		RSM_Unspecified = 0,
		RSM_InRecordSet = 1,
		RSM_NotInRecordSet = 2
	}

	[Guid("E3E1C049-71C1-46FF-8043-0187BFE18250")]
	public enum ReviewSetTypeEnum
	{
		RST_Unknown = 0,
		RST_Core = 1,
		RST_DocumentCollection = 2
	}

	[Guid("980CB052-9C68-4677-83E7-F9A46FCD0C36")]
	public enum SchemaCapabilityEnum
	{
		SCH_MaxFixedLengthStringSize = 0,
		SCH_MaxVariableLengthStringSize = 1,
		SCH_DefaultFixedLengthStringSize = 2,
		SCH_DefaultVariableLengthStringSize = 3,
		SCH_MaxColumnNameWidth = 4,
		SCH_MaxTableNameWidth = 5,
		SCH_MaxIndexableFixedLengthStringSize = 6,
		SCH_MaxIndexableVariableLengthStringSize = 7,
		SCH_MaxRowWidth = 8,
		SCH_MaxMultiEntryLineItemSize = 9,
		SCH_MaxUniqueFixedLengthStringSize = 10,
		SCH_MaxUniqueVariableLengthStringSize = 11,
		SCH_DefaultIndexableFixedLengthStringSize = 12,
		SCH_DefaultIndexableVariableLengthStringSize = 13,
		SCH_DefaultUniqueFixedLengthStringSize = 14,
		SCH_DefaultUniqueVariableLengthStringSize = 15
	}

	[Guid("EE1DF96B-6987-4E18-8397-2DF3D762B7EA")]
	public enum SearchCompareTypeEnum
	{
		SESC_Unknown = 0,
		SESC_Equals = 1,
		SESC_LessThan = 2,
		SESC_LessThanEqual = 3,
		SESC_GreaterThanEqual = 4,
		SESC_GreaterThan = 5,
		SESC_NotEqual = 6,
		SESC_IsNotNull = 7,
		SESC_IsNull = 8,
		SESC_TimeGreaterThan = 9
	}

	[Guid("24F648F4-101F-41A8-BC99-CFF5C3DB780E")]
	public enum SearchFieldHandlingEnum
	{
		SFH_Discard = 0,
		SFH_Error = 1,
		SFH_Accept = 2
	}

	[Guid("C9E53D1C-0115-4005-8D5D-B4491D54C530")]
	public enum SessionSortItemEnum
	{
		SortUserName = 0,
		SortClientMachineName = 1,
		SortCaseName = 2,
		SortLoggedInDT = 3,
		SortTouchedDT = 4
	}

	[Guid("A681CB7F-6395-4962-B705-6259FB0DBB72")]
	public enum SessionSortOrderEnum
	{
		SortAscending = 0,
		SortDescending = 1
	}

	[Guid("4A1EBF19-56DD-42DF-BF80-2876BE1B02E8")]
	public enum SimpleVirtualColumnEnum
	{
		SIM_None = 0,
		SIM_CreatedBy = 4,
		SIM_LastModifiedBy = 5
	}

	[Guid("E71842AC-80AC-4143-8CE1-549EF7E88A3D")]
	public enum SortOrderEnum
	{
		SESO_Unknown = 0,
		SESO_Ascending = 1,
		SESO_Descending = 2,
		SESO_Exploded_Ascending = 3,
		SESO_Exploded_Descending = 4
	}

	[Guid("23946F8B-2087-4DE5-8A82-7C114540BDF3")]
	public enum SortableVirtualColumnEnum
	{
		SSC_None = 0,
		SSC_DateCreated = 2,
		SSC_DateLastModified = 3,
		SSC_CreatedBy = 4,
		SSC_LastModifiedBy = 5,
		SSC_HasOCR = 6,
		SSC_HasImage = 8,
		SSC_PrimaryKey = 9,
		SSC_DBTimestamp = 10
	}

	[Guid("233B491F-9BD2-40D5-B6FC-85745DDD7404")]
	public enum StaleOverwriteBehaviorEnum
	{
		OW_Unspecified = 0,
		OW_AlwaysOverwrite = 1,
		OW_Error = 2
	}

	[Guid("EB3123F3-FBBE-40B7-B0F1-E27252E4FF29")]
	public enum TableDefVirtualColumnEnum
	{
		TDV_SearchableColumns = 1,
		TDV_SortableColumns = 2,
		TDV_DefaultRecordSetColumns = 3
	}

	[Guid("8D65F77F-7FF4-4567-B0CC-C90B752B6A59")]
	public enum TallyableVirtualColumnEnum
	{
		STC_None = 0,
		STC_DateCreated = 2,
		STC_DateLastModified = 3,
		STC_CreatedBy = 4,
		STC_LastModifiedBy = 5,
		STC_HasOCR = 6,
		STC_HasImage = 8
	}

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

	[Guid("B24429C8-A70A-4B33-88B8-1AEF2EDCF269")]
	public enum UDLInitializationEnum
	{
		UDLI_All = -1,
		UDLI_None = 0,
		UDLI_Data = 1,
		UDLI_Imaging = 2
	}

	[Guid("F92AEA1A-D75E-4763-8207-A134A39881ED")]
	public enum UDLLongPropertyEnum
	{
		UDLL_MaxRecords = 41,
		UDLL_MaxPreviewRecords = 42,
		UDLL_Timeout = 69,
		UDLL_CaseID = 72
	}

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

	[Guid("B06D637D-F4FE-4D0A-BAC5-331216582F2B")]
	public enum UnknownColumnHandlingEnum
	{
		SUC_Error = 0,
		SUC_Discard = 1,
		SUC_MakeAnytext = 2
	}

	[Guid("BB5DCB46-8C48-41AE-B911-C7A8A63E8C7E")]
	public enum VERSION_CONST
	{
		VER_MAJOR = 0,
		VER_MINOR = 1,
		VER_INTERFACEVER = 2,
		VER_BUILDNUM = 3
	}

	[Guid("55F7410C-FB8A-4970-A81C-9275E2B5CA5B")]
	public enum VersionCheckEnum
	{
		UpToDate = 0,
		UpdateSuggested = 1,
		UpdateRequired = 2
	}

	[Guid("1CBD6FD8-4A8F-4440-AE54-B2C25C178BA1")]
	public enum VirtualColumnAvailableEnum
	{
		VCA_Available = 1,
		VCA_NotAvailable = 2
	}

	[Guid("7E41797C-F2F0-47EB-8DE4-A81D8BF726B7")]
	public enum VirtualColumnEnum
	{
		SVC_None = 0,
		SVC_HotFactedByCurrentUser = 1,
		SVC_DateCreated = 2,
		SVC_DateLastModified = 3,
		SVC_CreatedBy = 4,
		SVC_LastModifiedBy = 5,
		SVC_HasOCR = 6,
		SVC_Hotfacts = 7,
		SVC_HasImage = 8,
		SVC_PrimaryKey = 9,
		SVC_DBTimestamp = 10,
		SVC_ExplodedSortValue = 11,
		SVC_EDocType = 12,
		SVC_ProductionNumber = 13,
		SVC_DocumentProductionType = 14,
		SVC_ProductionSetID = 15
	}

}
