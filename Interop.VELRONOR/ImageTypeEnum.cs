/*
 * Three values, IT_Unknown 0 as the default, then IT_GIF 1 and IT_JPG 2.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("9632AEE6-651A-4437-A8B7-D54F7EE9931C")]
	public enum ImageTypeEnum
	{
		IT_Unknown,
		IT_GIF,
		IT_JPG
	}
}
