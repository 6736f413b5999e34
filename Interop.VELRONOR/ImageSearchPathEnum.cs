/*
 * Bit flags that can be combined with |, so ISP_LocalDrive|ISP_NetworkShare is 3, while ISP_All is
 * -1 and has every bit set.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("48ADA5F9-796A-4E26-83D5-3FA856F3CBB5")]
	public enum ImageSearchPathEnum
	{
		ISP_All = -1,
		ISP_None = 0,
		ISP_LocalDrive = 1,
		ISP_NetworkShare = 2,
		ISP_RemovableMedia = 4,
		ISP_ImageTower = 8,
		ISP_URL = 0x10
	}
}
