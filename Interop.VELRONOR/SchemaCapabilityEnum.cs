/*
 * Sixteen selectors numbered 0 to 15 by position, so SCH_MaxColumnNameWidth is 4 and
 * SCH_MaxRowWidth is 8, and because no value is explicit, inserting a member shifts every later
 * number the COM side receives.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("980CB052-9C68-4677-83E7-F9A46FCD0C36")]
	public enum SchemaCapabilityEnum
	{
		SCH_MaxFixedLengthStringSize,
		SCH_MaxVariableLengthStringSize,
		SCH_DefaultFixedLengthStringSize,
		SCH_DefaultVariableLengthStringSize,
		SCH_MaxColumnNameWidth,
		SCH_MaxTableNameWidth,
		SCH_MaxIndexableFixedLengthStringSize,
		SCH_MaxIndexableVariableLengthStringSize,
		SCH_MaxRowWidth,
		SCH_MaxMultiEntryLineItemSize,
		SCH_MaxUniqueFixedLengthStringSize,
		SCH_MaxUniqueVariableLengthStringSize,
		SCH_DefaultIndexableFixedLengthStringSize,
		SCH_DefaultIndexableVariableLengthStringSize,
		SCH_DefaultUniqueFixedLengthStringSize,
		SCH_DefaultUniqueVariableLengthStringSize
	}
}
