/*
 * Loader behavior values 1 and 2 occupy separate bits, and the enum's zero default matches no
 * member.
 */
using global::System;
using global::System.Runtime.CompilerServices;
using global::System.ComponentModel;
using global::System.Runtime.InteropServices;

namespace VELRONOR
{
    [Guid("68D14058-C29A-4746-B53B-DB9AD4CD8A4B")]
	public enum DataLoaderBehaviorEnum
	{
		DLB_AddNewRows = 1,
		DLB_UpdateExistingRows = 2,
	}
}
