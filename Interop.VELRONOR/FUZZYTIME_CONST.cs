/*
 * Fuzzy time sentinels at -1, -2 and -3, each one below the matching FUZZYDATE_CONST sentinel.
 */
using global::System;
using global::System.Runtime.CompilerServices;
using global::System.ComponentModel;
using global::System.Runtime.InteropServices;

namespace VELRONOR
{
    [Guid("FFDEE93F-5B24-436C-8B52-59D0F1D71EA2")]
	public enum FUZZYTIME_CONST
	{
		FUZZYTIME_FUZZYSENTINEL = -1,
		FUZZYTIME_WILDCARDSENTINEL = -2,
		FUZZYTIME_UNINITIALIZEDSENTINEL = -3,
	}
}
