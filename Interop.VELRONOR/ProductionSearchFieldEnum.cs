/*
 * Bit flags from 1 to 0x10 that combine with |, so PSF_Title|PSF_ID is 5, while PSF_All, at -1,
 * has every bit set.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("5200FEF9-1ABC-426A-BAB1-5B696F490E6F")]
	public enum ProductionSearchFieldEnum
	{
		PSF_All = -1,
		PSF_Unspecified = 0,
		PSF_Title = 1,
		PSF_Description = 2,
		PSF_ID = 4,
		PSF_ProductionNumber = 8,
		PSF_ProductionSetID = 0x10
	}
}
