/*
 * Property value type codes numbered 0 to 5, running from EDVT_String at zero, the default,
 * through EDVT_Long.
 */
using global::System;
using global::System.Runtime.CompilerServices;
using global::System.ComponentModel;
using global::System.Runtime.InteropServices;

namespace VELRONOR
{
    [Guid("C98B5A19-B09B-45DE-B90C-77A1CBEEA0CF")]
	public enum EDocPropertyTypeEnum
	{
		EDVT_String = 0,
		EDVT_StringCollection = 1,
		EDVT_Date = 2,
		EDVT_Time = 3,
		EDVT_TimeStamp = 4,
		EDVT_Long = 5,
	}
}
