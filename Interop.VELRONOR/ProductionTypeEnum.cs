/*
 * PT_Unspecified is 0, PT_Briefcase 1, PT_BrowserBriefcase 2 and PT_PST 3.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("7F98832A-075D-43D9-BFAD-A3637279A1A2")]
	public enum ProductionTypeEnum
	{
		PT_Unspecified,
		PT_Briefcase,
		PT_BrowserBriefcase,
		PT_PST
	}
}
