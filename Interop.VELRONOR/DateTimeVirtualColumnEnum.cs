/*
 * Virtual date column codes: DTV_None is 0, DateCreated is 2 and DateLastModified is 3, with 1
 * left unassigned.
 */
using global::System;
using global::System.Runtime.CompilerServices;
using global::System.ComponentModel;
using global::System.Runtime.InteropServices;

namespace VELRONOR
{
    [Guid("114841AB-56BC-4E1F-B013-F159BBA7161A")]
	public enum DateTimeVirtualColumnEnum
	{
		DTV_None = 0,
		DTV_DateCreated = 2,
		DTV_DateLastModified = 3,
	}
}
