/*
 * UVC_Unknown is 0, UVC_EDD 1, UVC_HasImage 2 and UVC_HasOCR 4, so 3 has no member.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("628E301E-F641-47CE-98A2-8753205BC0BC")]
	public enum UpdatableVirtualColumnEnum
	{
		UVC_Unknown,
		UVC_EDD,
		UVC_HasImage,
		UVC_HasOCR = 4
	}
}
