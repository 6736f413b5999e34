/*
 * Numbering starts at 1 and SIS_HasNoImage is 2, so the default value 0 has no member.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("1CECC811-10E0-4B55-BC5A-63010838D1B5")]
	public enum ImageSearchTypeEnum
	{
		SIS_HasImage = 1,
		SIS_HasNoImage
	}
}
