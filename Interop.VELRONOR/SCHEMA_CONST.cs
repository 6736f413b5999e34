/*
 * A single explicit member, SCHEMA_USESYSTEMDEFAULT, whose value is -1.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("183ACD3D-3EF0-4107-A792-C877573A2AD4")]
	public enum SCHEMA_CONST
	{
		SCHEMA_USESYSTEMDEFAULT = -1
	}
}
