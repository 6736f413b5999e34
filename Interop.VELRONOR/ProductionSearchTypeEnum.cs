/*
 * Powers of two from 1 to 8 that can be ORed, so PST_FieldSearch|PST_StatusSearch is 3, and
 * PST_Unspecified is 0.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("069A1BEC-E29A-4314-A55E-48A4D1126617")]
	public enum ProductionSearchTypeEnum
	{
		PST_Unspecified = 0,
		PST_FieldSearch = 1,
		PST_StatusSearch = 2,
		PST_ProductionNumberStatusSearch = 4,
		PST_DocumentProductionTypeSearch = 8
	}
}
