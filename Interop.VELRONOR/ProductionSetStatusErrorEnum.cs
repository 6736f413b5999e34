/*
 * Bit flags that can be ORed, so PSSE_ProductionNumbersNotSet|PSSE_ColumnsNotSet is 10, while
 * PSSE_None, at 0, has no bit set.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("F1D5465F-A689-47C0-A24D-63F642F47AAC")]
	public enum ProductionSetStatusErrorEnum
	{
		PSSE_None = 0,
		PSSE_InvalidStateTransition = 1,
		PSSE_ProductionNumbersNotSet = 2,
		PSSE_ProductionTypesNotSet = 4,
		PSSE_ColumnsNotSet = 8
	}
}
