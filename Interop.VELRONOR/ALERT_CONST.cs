/*
 * Declares a COM-tagged enum whose only member, ALERTRANGE_NOLIMIT, holds the value -1000000.
 */
using global::System;
using global::System.Runtime.CompilerServices;
using global::System.ComponentModel;
using global::System.Runtime.InteropServices;

namespace VELRONOR
{
    [Guid("8737E5AE-08FF-4706-92EE-1AE01046C965")]
	public enum ALERT_CONST
	{
		ALERTRANGE_NOLIMIT = -1000000,
	}
}
