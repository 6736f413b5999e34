/*
 * PSL_Unknown 0 through PSL_Quaternary 4, numbered by declaration order.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("ADB1D5AA-187D-48C6-BD63-3D762B1177AA")]
	public enum ProcessStatusLevelEnum
	{
		PSL_Unknown,
		PSL_Primary,
		PSL_Secondary,
		PSL_Tertiary,
		PSL_Quaternary
	}
}
