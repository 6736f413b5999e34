/*
 * Briefcase type codes numbered consecutively 0 to 5, with BCT_Unspecified at zero so an unset
 * value reads as unspecified.
 */
using global::System;
using global::System.Runtime.CompilerServices;
using global::System.ComponentModel;
using global::System.Runtime.InteropServices;

namespace VELRONOR
{
    [Guid("6DD364AC-562C-4142-8DA1-94D07566BEFD")]
	public enum BriefcaseTypeEnum
	{
		BCT_Unspecified = 0,
		BCT_ADTGBriefcase = 1,
		BCT_BrowserBriefcase = 2,
		BCT_PST = 3,
		BCT_SBPCompanion = 4,
		BCT_SQLCoreCompanion = 5,
	}
}
