/*
 * Values 0, 2 to 6 and 8 to 10 equal the same-named VirtualColumnEnum members, so a cast between
 * the two enums keeps the name, and 1 and 7 are unused.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("23946F8B-2087-4DE5-8A82-7C114540BDF3")]
	public enum SortableVirtualColumnEnum
	{
		SSC_None,
		SSC_DateCreated = 2,
		SSC_DateLastModified,
		SSC_CreatedBy,
		SSC_LastModifiedBy,
		SSC_HasOCR,
		SSC_HasImage = 8,
		SSC_PrimaryKey,
		SSC_DBTimestamp = 10
	}
}
