/*
 * Permission bits that can be ORed, so STP_ReadAll|STP_Add|STP_Delete is 11, while STP_None, at 0,
 * has no bit set.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("82149AA5-38E2-4654-97CB-45358E13D3A5")]
	public enum TablePermissionEnum
	{
		STP_None = 0,
		STP_ReadAll = 1,
		STP_Add = 2,
		STP_UpdateAll = 4,
		STP_Delete = 8,
		STP_ReadAny = 0x10,
		STP_UpdateAny = 0x20
	}
}
