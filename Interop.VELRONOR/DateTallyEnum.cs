/*
 * Date tally codes with Month, Day and Year on bits 1, 2 and 4. SDT_All is -1, which has every bit
 * set.
 */
using global::System;
using global::System.Runtime.CompilerServices;
using global::System.ComponentModel;
using global::System.Runtime.InteropServices;

namespace VELRONOR
{
    [Guid("F85D2FE4-B80B-4B74-80AF-FE7F1FFB45A8")]
	public enum DateTallyEnum
	{
		SDT_All = -1,
		SDT_None = 0,
		SDT_Month = 1,
		SDT_Day = 2,
		SDT_Year = 4,
	}
}
