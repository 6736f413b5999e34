/*
 * PNS_Unknown is 0, PNS_ProductionNumberSet 1 and PNS_ProductionNumberNotSet 2, numbered by
 * position.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("B496802C-767E-4566-9F46-C349693573D4")]
	public enum ProductionNumberStatusEnum
	{
		PNS_Unknown,
		PNS_ProductionNumberSet,
		PNS_ProductionNumberNotSet
	}
}
