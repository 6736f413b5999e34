/*
 * Four values numbered 0 to 3, and PNR_AllRows, at 3, equals the two row choices 1 and 2 ORed
 * together.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("F587CDE7-AE8A-42DC-AE97-FFAE443ADB50")]
	public enum ProductionNumberRenumberingEnum
	{
		PNR_Unspecified,
		PNR_RowsWithoutProductionNumbers,
		PNR_RowsWithProductionNumbers,
		PNR_AllRows
	}
}
