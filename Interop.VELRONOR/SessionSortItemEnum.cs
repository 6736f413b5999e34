/*
 * Five sort keys numbered 0 to 4, with SortUserName first at 0 and SortTouchedDT last.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("C9E53D1C-0115-4005-8D5D-B4491D54C530")]
	public enum SessionSortItemEnum
	{
		SortUserName,
		SortClientMachineName,
		SortCaseName,
		SortLoggedInDT,
		SortTouchedDT
	}
}
