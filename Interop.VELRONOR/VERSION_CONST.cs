/*
 * VER_MAJOR 0 through VER_BUILDNUM 3, the type of the argument to
 * ModuleInfoClass.get_ProductVersion.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("BB5DCB46-8C48-41AE-B911-C7A8A63E8C7E")]
	public enum VERSION_CONST
	{
		VER_MAJOR,
		VER_MINOR,
		VER_INTERFACEVER,
		VER_BUILDNUM
	}
}
