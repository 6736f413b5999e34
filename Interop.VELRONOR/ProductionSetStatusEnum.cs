/*
 * Explicit values 0, 10, 34, 37 and 40 rise in declaration order but are not consecutive, so code
 * must not assume adjacent numbers.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("ABE20191-AF49-4B4E-8E89-280C8B59E684")]
	public enum ProductionSetStatusEnum
	{
		PS_Unspecified = 0,
		PS_Preliminary = 10,
		PS_ReadyForProduction = 34,
		PS_InProduction = 37,
		PS_Produced = 40
	}
}
