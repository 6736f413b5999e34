/*
 * RSM_Unspecified is 0, RSM_InRecordSet 1 and RSM_NotInRecordSet 2, numbered by position.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("E672B9BA-E876-47B9-931A-C964918B8DF3")]
	public enum RecordSetMembershipSearchEnum
	{
		RSM_Unspecified,
		RSM_InRecordSet,
		RSM_NotInRecordSet
	}
}
