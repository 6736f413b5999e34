/*
 * Four values numbered 0 to 3, with OFS_None at 0 as the default.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("2265EADA-055C-43AE-9B74-A245D346D85B")]
	public enum ObjectFactorySubsystemEnum
	{
		OFS_None,
		OFS_Schema,
		OFS_Forms,
		OFS_Imaging
	}
}
