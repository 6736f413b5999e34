/*
 * SIM_None is 0, and SIM_CreatedBy 4 and SIM_LastModifiedBy 5 equal the same-named
 * VirtualColumnEnum members.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("4A1EBF19-56DD-42DF-BF80-2876BE1B02E8")]
	public enum SimpleVirtualColumnEnum
	{
		SIM_None,
		SIM_CreatedBy = 4,
		SIM_LastModifiedBy
	}
}
