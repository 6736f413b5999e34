/*
 * Numbering starts at 1 and runs to TDV_DefaultRecordSetColumns at 3, so the default 0 names no
 * member.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("EB3123F3-FBBE-40B7-B0F1-E27252E4FF29")]
	public enum TableDefVirtualColumnEnum
	{
		TDV_SearchableColumns = 1,
		TDV_SortableColumns,
		TDV_DefaultRecordSetColumns
	}
}
