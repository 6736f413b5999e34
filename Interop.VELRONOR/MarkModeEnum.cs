/*
 * MM_Unknown is 0, MM_All 1, MM_Marked 2 and MM_Unmarked 3, each by position.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("60950490-43E1-4C00-A7D8-AAA8CB41BEED")]
	public enum MarkModeEnum
	{
		MM_Unknown,
		MM_All,
		MM_Marked,
		MM_Unmarked
	}
}
