/*
 * Three values: MST_Unknown 0, MST_RecordsInMarkset 1 and MST_RecordsNotInMarkset 2.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("EE2020EC-A3F5-4E21-BDED-400571422064")]
	public enum MarksetSearchTypeEnum
	{
		MST_Unknown,
		MST_RecordsInMarkset,
		MST_RecordsNotInMarkset
	}
}
