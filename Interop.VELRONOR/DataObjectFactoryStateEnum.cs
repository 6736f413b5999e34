/*
 * Factory state codes: 0 is unknown, 1 is closed and 2 is open, so an unset value reads as
 * unknown.
 */
using global::System;
using global::System.Runtime.CompilerServices;
using global::System.ComponentModel;
using global::System.Runtime.InteropServices;

namespace VELRONOR
{
    [Guid("91A3A5B4-3276-4B13-B822-2E57A3CDBF2B")]
	public enum DataObjectFactoryStateEnum
	{
		DOS_Unknown = 0,
		DOS_Closed = 1,
		DOS_Open = 2,
	}
}
