/*
 * UDLI_Data 1 and UDLI_Imaging 2 are separate bits, UDLI_All at -1 sets every bit, and UDLI_None
 * at 0 sets none.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("B24429C8-A70A-4B33-88B8-1AEF2EDCF269")]
	public enum UDLInitializationEnum
	{
		UDLI_All = -1,
		UDLI_None = 0,
		UDLI_Data = 1,
		UDLI_Imaging = 2
	}
}
