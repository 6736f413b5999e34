/*
 * TET_Ansi is 1 and TET_Html is 2, so the default 0 matches neither.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("FC916867-0AF3-480B-959B-414F93263DD0")]
	public enum TextExtractTypeEnum
	{
		TET_Ansi = 1,
		TET_Html
	}
}
