/*
 * Nine members numbered 0 to 8 by position, from PSP_Unknown at 0, through
 * PSP_MembersWithoutDocumentProductionTypesCount at 4 and PSP_StartingProductionNumber at 5, to
 * PSP_AnyProductionNumberGaps at 8.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("FA2283CC-04E5-43D2-A861-C867C373D2DB")]
	public enum ProductionSetPropertyEnum
	{
		PSP_Unknown,
		PSP_OverlappingProductionNumbersCount,
		PSP_ProductionNumberGapsCount,
		PSP_MembersWithoutProductionNumbersCount,
		PSP_MembersWithoutDocumentProductionTypesCount,
		PSP_StartingProductionNumber,
		PSP_DoProductionNumbersMatchDocIDs,
		PSP_AnyOverlappingProductionNumbers,
		PSP_AnyProductionNumberGaps
	}
}
