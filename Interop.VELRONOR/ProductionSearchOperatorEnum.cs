/*
 * Six operators numbered 0 to 5, the same numbering as LognameSearchOperatorEnum, with
 * PSO_Unspecified at 0 as the default.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("EF0383E0-4248-4E2D-BB57-6C5E52174829")]
	public enum ProductionSearchOperatorEnum
	{
		PSO_Unspecified,
		PSO_Equals,
		PSO_Contains,
		PSO_NotEquals,
		PSO_Exists,
		PSO_Fails
	}
}
