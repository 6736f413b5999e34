/*
 * Fuzzy date sentinels: fuzzy is 0, wildcard is -1 and uninitialized is -2, each one above its
 * FUZZYTIME_CONST counterpart.
 */
using global::System;
using global::System.Runtime.CompilerServices;
using global::System.ComponentModel;
using global::System.Runtime.InteropServices;

namespace VELRONOR
{
    [Guid("43C3FCBF-F3BF-4E53-9D6D-2AA74E0B8DCF")]
	public enum FUZZYDATE_CONST
	{
		FUZZYDATE_FUZZYSENTINEL = 0,
		FUZZYDATE_WILDCARDSENTINEL = -1,
		FUZZYDATE_UNINITIALIZEDSENTINEL = -2,
	}
}
