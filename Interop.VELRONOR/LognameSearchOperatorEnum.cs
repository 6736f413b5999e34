/*
 * Six operators numbered 0 to 5, and LOG_Unspecified at 0 is what an unset value holds.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("3F0C6370-2E22-4310-8E98-78D574ABE562")]
	public enum LognameSearchOperatorEnum
	{
		LOG_Unspecified,
		LOG_Equals,
		LOG_Contains,
		LOG_NotEquals,
		LOG_Exists,
		LOG_Fails
	}
}
