/*
 * Bit flags 1, 2 and 4 that can be ORed, so the first two together give 3, and 0 has no member.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("D48DBDF1-EBC7-4CEA-88C8-102378F7852C")]
	public enum OCRImportOptionEnum
	{
		OIO_AddSummaryIfNotExists = 1,
		OIO_UpdateExistingSummary = 2,
		OIO_DeleteOCRNotInImport = 4
	}
}
