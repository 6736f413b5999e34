/*
 * Lists constants for the COM library that count up from OT_QueryHandler 1 to
 * OT_FormDescriptionProvider 17 and then from OT_HotFactAdmin 19 to OT_TableLockManager 39, so
 * neither 0 nor 18 names a member.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("7CDD8636-69A2-48A7-8700-0125311CBA31")]
	public enum ObjectTypeEnum
	{
		OT_QueryHandler = 1,
		OT_SchemaReader,
		OT_SchemaChanger,
		OT_HotFactManager,
		OT_RecordSetFactory,
		OT_RecordSetBuilder,
		OT_QueryRefiner,
		OT_PermissionReader,
		OT_DBSysInfoReader,
		OT_IntelliParser,
		OT_ProductionSetManager,
		OT_OCRManager,
		OT_AlertManager,
		OT_MarkSetBuilder,
		OT_ImageManager,
		OT_EDocManager,
		OT_FormDescriptionProvider,
		/// <summary>
		/// The explicit 19 leaves 18 unused, and each later member is one above the previous, so
		/// inserting one here renumbers every member after it.
		/// </summary>
		OT_HotFactAdmin = 19,
		OT_OCRImporterFactory,
		OT_TallyProvider,
		OT_VocabularyPopulator,
		OT_OCRIndexer,
		OT_EDocIndexer,
		OT_VocabProviderFactory,
		OT_DocVerifyProvider,
		OT_BriefcaseManager,
		OT_FuzzyVocabProviderFactory,
		OT_FamilyRecordFinderFactory,
		OT_DataLoaderFactory,
		OT_FamilyRecordSorterFactory,
		OT_RelatedRecordFinderFactory,
		OT_ComparerFactory,
		OT_ServerTimeProvider,
		OT_FormDescriptionAdmin,
		OT_VirtualColumnUpdater,
		OT_GlobalReplaceFactory,
		OT_ScratchTableManager,
		OT_TableLockManager
	}
}
