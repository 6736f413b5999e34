/*
 * Two choices, IRB_ReportError 0 and IRB_IgnoreError 1, so an unset value means IRB_ReportError.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("E2B0C913-383A-4FF7-8E81-CF9FE638D3F9")]
	public enum ImageRecordBuilderErrorEnum
	{
		IRB_ReportError,
		IRB_IgnoreError
	}
}
