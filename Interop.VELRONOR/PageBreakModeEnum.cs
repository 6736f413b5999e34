/*
 * Because PB_Unknown is -1, the three members after it run 0, 1 and 2, with PB_LinesPerPage at 2.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("7EBE4634-DBAF-4110-B8E2-17AAC8B32787")]
	public enum PageBreakModeEnum
	{
		PB_Unknown = -1,
		PB_Amicus,
		PB_FormFeed,
		PB_LinesPerPage
	}
}
