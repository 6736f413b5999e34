/*
 * OW_Unspecified is 0, OW_AlwaysOverwrite 1 and OW_Error 2, numbered by position.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("233B491F-9BD2-40D5-B6FC-85745DDD7404")]
	public enum StaleOverwriteBehaviorEnum
	{
		OW_Unspecified,
		OW_AlwaysOverwrite,
		OW_Error
	}
}
