/*
 * Duplicate handling codes in which DB_Error is 0, so the enum's zero default is DB_Error.
 */
using global::System;
using global::System.Runtime.CompilerServices;
using global::System.ComponentModel;
using global::System.Runtime.InteropServices;

namespace VELRONOR
{
    [Guid("5A691BCD-8D12-4D85-A07A-963D2E64A193")]
	public enum DuplicateBehaviorEnum
	{
		DB_Error = 0,
		DB_Discard = 1,
		DB_Allow = 2,
	}
}
