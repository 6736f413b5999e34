/*
 * Single member EDL_AttachmentCount, which keeps the EDocFieldEnum number 29 for the same field.
 */
using global::System;
using global::System.Runtime.CompilerServices;
using global::System.ComponentModel;
using global::System.Runtime.InteropServices;

namespace VELRONOR
{
    [Guid("1862BB48-E9C2-42F1-818A-804CE92D10ED")]
	public enum EDocLongValueEnum
	{
		EDL_AttachmentCount = 29,
	}
}
