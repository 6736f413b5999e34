/*
 * Alert scope codes for COM interop: after SAS_Unknown at 0, the values 1, 2 and 4 each use a
 * separate bit, and 3 is unassigned.
 */
using global::System;
using global::System.Runtime.CompilerServices;
using global::System.ComponentModel;
using global::System.Runtime.InteropServices;

namespace VELRONOR
{
    [Guid("100E5401-8EC2-4803-B2EA-85F242EF2F57")]
	public enum AlertScopeEnum
	{
		SAS_Unknown = 0,
		SAS_User = 1,
		SAS_Group = 2,
		SAS_AllUsers = 4,
	}
}
