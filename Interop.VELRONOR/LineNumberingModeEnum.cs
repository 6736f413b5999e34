/*
 * Because LN_Unknown is -1, the implicit LN_CountPhysicalLines is 0 and LN_LookAtLineStart is 1.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("C639DA5F-5866-4E8F-ADB7-AF0B50653197")]
	public enum LineNumberingModeEnum
	{
		LN_Unknown = -1,
		LN_CountPhysicalLines,
		LN_LookAtLineStart
	}
}
