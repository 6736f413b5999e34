/*
 * IR_Success is 0, which is also the enum's default, and IR_RemovableVolumeNotFound is 1.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("3414714F-18CC-4F77-A6C6-55F95ABEC45A")]
	public enum ImageResolutionEnum
	{
		IR_Success,
		IR_RemovableVolumeNotFound
	}
}
