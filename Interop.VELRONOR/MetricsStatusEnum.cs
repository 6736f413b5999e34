/*
 * Seven values numbered 0 to 6 by position, from MS_None at 0 to MS_Cancelled at 6.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("A778F0E3-3EB7-4177-91D1-EB1292A1EFBF")]
	public enum MetricsStatusEnum
	{
		MS_None,
		MS_Success,
		MS_Failure,
		MS_Undone,
		MS_CompletedWithErrors,
		MS_UndoneWithErrors,
		MS_Cancelled
	}
}
