/*
 * Four values numbered 0 to 3, and SME_Unknown at 0 is the default of a new field.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("869F9D2B-5988-4580-A436-A9832F39F435")]
	public enum MultiEntrySearchTypeEnum
	{
		SME_Unknown,
		SME_Equals,
		SME_Contains,
		SME_NotEqual
	}
}
