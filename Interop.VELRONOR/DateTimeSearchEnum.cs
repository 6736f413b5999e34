/*
 * Comparison codes whose values do not follow declaration order: Equals is 1, GreaterThanEqual is
 * 4 and GreaterThan is 5, while IsNotNull is 7 and IsNull is 8.
 */
using global::System;
using global::System.Runtime.CompilerServices;
using global::System.ComponentModel;
using global::System.Runtime.InteropServices;

namespace VELRONOR
{
    [Guid("933C9046-C96E-4CF3-AA47-8471D5370474")]
	public enum DateTimeSearchEnum
	{
		DTS_Unknown = 0,
		DTS_LessThan = 2,
		DTS_LessThanEqual = 3,
		DTS_Equals = 1,
		DTS_GreaterThan = 5,
		DTS_GreaterThanEqual = 4,
		DTS_NotEqual = 6,
		DTS_IsNull = 8,
		DTS_IsNotNull = 7,
		DTS_TimeGreaterThan = 9,
	}
}
