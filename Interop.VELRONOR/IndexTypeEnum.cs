/*
 * Five values numbered 0 to 4, with IT_None at 0 as the default.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("0736B5DB-B0F7-4A90-924E-083D890B358F")]
	public enum IndexTypeEnum
	{
		IT_None,
		IT_Ocrbase,
		IT_Transcripts,
		IT_Edocs,
		IT_Pleadings
	}
}
