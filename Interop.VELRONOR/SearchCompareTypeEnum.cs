/*
 * Ten comparisons numbered 0 to 9 by position, so SESC_Equals is 1 and SESC_TimeGreaterThan is 9,
 * with SESC_Unknown at 0.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("EE1DF96B-6987-4E18-8397-2DF3D762B7EA")]
	public enum SearchCompareTypeEnum
	{
		SESC_Unknown,
		SESC_Equals,
		SESC_LessThan,
		SESC_LessThanEqual,
		SESC_GreaterThanEqual,
		SESC_GreaterThan,
		SESC_NotEqual,
		SESC_IsNotNull,
		SESC_IsNull,
		SESC_TimeGreaterThan
	}
}
