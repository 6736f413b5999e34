/*
 * Two values, MOT_None 0 and MOT_GlobalReplace 1, which pass to the COM library.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("D63349C7-4059-44EB-8CCA-1B1CF6DE02D3")]
	public enum MetricsOperationTypeEnum
	{
		MOT_None,
		MOT_GlobalReplace
	}
}
