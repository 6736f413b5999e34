/*
 * PS2_Unspecified 0 through PS2_Aborted 3, numbered by declaration order.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("15686FA5-9E47-4349-9E61-9363CCB78CB8")]
	public enum ProductionStatusEnum
	{
		PS2_Unspecified,
		PS2_InProcess,
		PS2_Completed,
		PS2_Aborted
	}
}
