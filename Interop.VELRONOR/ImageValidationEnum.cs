/*
 * Four values numbered 0 to 3, and IV_NoValidate at 0 is what an unset field holds.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("8CFBECCD-87B5-4BE0-987C-C8AC6942ACF2")]
	public enum ImageValidationEnum
	{
		IV_NoValidate,
		IV_ImagesMustExistAtPath,
		IV_CopyAllImages,
		IV_CopyMissingImages
	}
}
