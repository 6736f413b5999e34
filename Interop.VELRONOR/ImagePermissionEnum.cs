/*
 * Four values numbered 0 to 3 by declaration order, so inserting a member renumbers every later
 * one.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("2933916C-A455-4CC8-ABCA-397E5344670E")]
	public enum ImagePermissionEnum
	{
		IP_CanRead,
		IT_CanAddImageRecords,
		IT_CanDeleteImageRecords,
		IT_CanEditImageRecords
	}
}
