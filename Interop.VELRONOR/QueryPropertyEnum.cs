/*
 * QP_ForceAsciiSort is 0, QP_UsePreviewString 1 and QP_ReadOnly 2, numbered by position.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("099360F2-AEC4-498D-ABD8-6121C34663D8")]
	public enum QueryPropertyEnum
	{
		QP_ForceAsciiSort,
		QP_UsePreviewString,
		QP_ReadOnly
	}
}
