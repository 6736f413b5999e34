/*
 * Three values starting at 1, so zero, the default, matches no member.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("280D50D6-BB17-4234-9DFB-0CD985D5075E")]
	public enum OCRSearchTypeEnum
	{
		OCR_HasOCR = 1,
		OCR_HasNoOCR,
		OCR_Contains
	}
}
