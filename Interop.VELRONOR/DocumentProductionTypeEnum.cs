/*
 * Production type codes numbered consecutively from DPT_Unspecified at 0 to DPT_EmailMSG at 6, so
 * an unset value reads as unspecified.
 */
using global::System;
using global::System.Runtime.CompilerServices;
using global::System.ComponentModel;
using global::System.Runtime.InteropServices;

namespace VELRONOR
{
    [Guid("1851803F-C298-44A0-8811-879EE134E10C")]
	public enum DocumentProductionTypeEnum
	{
		DPT_Unspecified = 0,
		DPT_Native = 1,
		DPT_Image = 2,
		DPT_FullyRedacted = 3,
		DPT_EmailHTML = 4,
		DPT_EmailPST = 5,
		DPT_EmailMSG = 6,
	}
}
