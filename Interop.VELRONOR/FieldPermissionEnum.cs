/*
 * Field permission codes in which Read (1) and Write (2) are bits and ReadWrite (3) equals their
 * OR; SFP_Unknown is -1.
 */
using global::System;
using global::System.Runtime.CompilerServices;
using global::System.ComponentModel;
using global::System.Runtime.InteropServices;

namespace VELRONOR
{
    [Guid("47C83E56-0175-496F-9280-F5AA92016F04")]
	public enum FieldPermissionEnum
	{
		SFP_Unknown = -1,
		SFP_None = 0,
		SFP_Read = 1,
		SFP_Write = 2,
		SFP_ReadWrite = 3,
	}
}
