/*
 * SML_EOF is -1 and SML_BOF is -2, unlike POS_CONST, where EOF is -2 and BOF is 0.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("0082DF45-003B-445A-802C-FDC2222307CE")]
	public enum MultiLookupLocationEnum
	{
		SML_EOF = -1,
		SML_BOF = -2
	}
}
