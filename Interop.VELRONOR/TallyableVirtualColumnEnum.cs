/*
 * Values 0, 2 to 6 and 8 equal the same-named VirtualColumnEnum members, and 1 and 7 have no
 * member here.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("8D65F77F-7FF4-4567-B0CC-C90B752B6A59")]
	public enum TallyableVirtualColumnEnum
	{
		STC_None,
		STC_DateCreated = 2,
		STC_DateLastModified,
		STC_CreatedBy,
		STC_LastModifiedBy,
		STC_HasOCR,
		STC_HasImage = 8
	}
}
