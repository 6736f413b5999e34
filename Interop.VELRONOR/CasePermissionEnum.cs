/*
 * Case permission levels from SCP_None at 0 up to SCP_Edit at 2, with -1 reserved for SCP_Unknown.
 */
using global::System;
using global::System.Runtime.CompilerServices;
using global::System.ComponentModel;
using global::System.Runtime.InteropServices;

namespace VELRONOR
{
    [Guid("4817EDE6-378F-4E10-B747-E2CEECE3E1DF")]
	public enum CasePermissionEnum
	{
		SCP_Unknown = -1,
		SCP_None = 0,
		SCP_Read = 1,
		SCP_Edit = 2,
	}
}
