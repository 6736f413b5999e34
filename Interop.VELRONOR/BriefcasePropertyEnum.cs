/*
 * Briefcase property keys numbered implicitly from BCP_None at 0 to BCP_EndOfProperties at 8,
 * which is one above BCP_IsProductionBriefcase at 7.
 */
using global::System;
using global::System.Runtime.CompilerServices;
using global::System.ComponentModel;
using global::System.Runtime.InteropServices;

namespace VELRONOR
{
    [Guid("3FBDC8DE-2B5E-49B0-95A0-CF9C158C1BC7")]
	public enum BriefcasePropertyEnum
	{
		BCP_None = 0,
		BCP_UDLPath,
		BCP_BriefcaseDirectory,
		BCP_LogFilePath,
		BCP_PstPath,
		BCP_NumberEmailsInPst,
		BCP_NumberOfEmailsAsImage,
		BCP_IsProductionBriefcase,
		BCP_EndOfProperties,
	}
}
