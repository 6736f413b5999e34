/*
 * MD_Unknown is 0, MD_Forward 1 and MD_Backward 2, numbered by declaration order.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("DF32A0D2-9A0A-410D-B406-22757943A8B3")]
	public enum MoveDirectionEnum
	{
		MD_Unknown,
		MD_Forward,
		MD_Backward
	}
}
