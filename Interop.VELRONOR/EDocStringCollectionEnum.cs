/*
 * Subset of EDocFieldEnum for To, Cc, Bcc and AttachmentIDs, keeping that enum's numbers 5, 6, 7
 * and 28.
 */
using global::System;
using global::System.Runtime.CompilerServices;
using global::System.ComponentModel;
using global::System.Runtime.InteropServices;

namespace VELRONOR
{
    [Guid("57F98F33-3F50-4C42-B9B3-8AD9CA3CA9CE")]
	public enum EDocStringCollectionEnum
	{
		EDSC_AttachmentIDs = 28,
		EDSC_To = 5,
		EDSC_Cc = 6,
		EDSC_Bcc = 7,
	}
}
