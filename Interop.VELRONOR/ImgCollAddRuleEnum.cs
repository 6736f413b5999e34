/*
 * IMGCOLL_ErrorOnInvalidFormat is 0, the default, and IMGCOLL_IgnoreInvalidFormat is 1.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("66B73953-67E0-4DFF-88CF-2AF16092603B")]
	public enum ImgCollAddRuleEnum
	{
		IMGCOLL_ErrorOnInvalidFormat,
		IMGCOLL_IgnoreInvalidFormat
	}
}
