/*
 * Gives COM callers two positions, IIL_EOF as -2 and IIL_BOF as 0, the same numbers as POS_EOF and
 * POS_BOF.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("69012737-F82B-4372-ADD2-84020493ED2E")]
	public enum ImageInsertLocationEnum
	{
		IIL_EOF = -2,
		IIL_BOF = 0
	}
}
