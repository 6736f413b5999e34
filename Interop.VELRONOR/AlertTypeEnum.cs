/*
 * Four alert type codes numbered implicitly 0 to 3, so SAT_Unspecified is also the enum's zero
 * default.
 */
using global::System;
using global::System.Runtime.CompilerServices;
using global::System.ComponentModel;
using global::System.Runtime.InteropServices;

namespace VELRONOR
{
    [Guid("9C52AD06-289C-4D23-9551-7CDAFCCC3726")]
	public enum AlertTypeEnum
	{
		SAT_Unspecified,
		SAT_Alert,
		SAT_Calendar,
		SAT_Worksheet,
	}
}
