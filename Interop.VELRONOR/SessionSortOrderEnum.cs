/*
 * SortAscending is 0, which is also the default, and SortDescending is 1.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("A681CB7F-6395-4962-B705-6259FB0DBB72")]
	public enum SessionSortOrderEnum
	{
		SortAscending,
		SortDescending
	}
}
