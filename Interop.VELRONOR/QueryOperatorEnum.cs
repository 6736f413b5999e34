/*
 * Twelve operators numbered 0 to 11 by position, so QO_EqualTo is 2 and QO_EndsWith is 11, and
 * QO_None is 0.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("21D1A697-F690-40A1-9247-38CD3F9D5AD5")]
	public enum QueryOperatorEnum
	{
		QO_None,
		QO_Contains,
		QO_EqualTo,
		QO_NotEqualTo,
		QO_GreaterThanOrEqualTo,
		QO_LessThanOrEqualTo,
		QO_GreaterThan,
		QO_LessThan,
		QO_Exists,
		QO_Fails,
		QO_BeginsWith,
		QO_EndsWith
	}
}
