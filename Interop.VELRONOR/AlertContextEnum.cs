/*
 * Three alert context codes for COM interop, numbered 0 to 2, with SAC_Unspecified at zero as the
 * enum default.
 */
using global::System;
using global::System.Runtime.CompilerServices;
using global::System.ComponentModel;
using global::System.Runtime.InteropServices;

namespace VELRONOR
{
    [Guid("EF5DED0C-06DE-4F07-83C2-583C6EAFD894")]
	public enum AlertContextEnum
	{
		SAC_Unspecified = 0,
		SAC_CaseSpecific = 1,
		SAC_Global = 2,
	}
}
