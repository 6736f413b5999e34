/*
 * Ancestor behavior codes for COM interop. AB_Unspecified is -1, so an uninitialized field, which
 * defaults to zero, reads as AB_StartFromSelf and not as unspecified.
 */
using global::System;
using global::System.Runtime.CompilerServices;
using global::System.ComponentModel;
using global::System.Runtime.InteropServices;

namespace VELRONOR
{
    [Guid("5A256580-C7E6-4CAD-8A52-5BA2E65335C9")]
	public enum AncestorBehaviorEnum
	{
		AB_Unspecified = -1,
		AB_StartFromSelf = 0,
		AB_StartFromParent = 1,
		AB_StartFromUltimateParent = 2,
	}
}
