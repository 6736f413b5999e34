/*
 * Sixteen members numbered 0 to 15 by position, with SVC_None at 0, and the sortable, tallyable
 * and simple virtual column enums reuse these numbers for members of the same name.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("7E41797C-F2F0-47EB-8DE4-A81D8BF726B7")]
	public enum VirtualColumnEnum
	{
		SVC_None,
		SVC_HotFactedByCurrentUser,
		SVC_DateCreated,
		SVC_DateLastModified,
		SVC_CreatedBy,
		SVC_LastModifiedBy,
		SVC_HasOCR,
		SVC_Hotfacts,
		SVC_HasImage,
		SVC_PrimaryKey,
		SVC_DBTimestamp,
		SVC_ExplodedSortValue,
		SVC_EDocType,
		SVC_ProductionNumber,
		SVC_DocumentProductionType,
		SVC_ProductionSetID
	}
}
