/*
 * Subset of EDocFieldEnum for TimeSent and TimeReceived, keeping that enum's numbers 14 and 17.
 */
using global::System;
using global::System.Runtime.CompilerServices;
using global::System.ComponentModel;
using global::System.Runtime.InteropServices;

namespace VELRONOR
{
    [Guid("416BCB9B-53D7-4AA8-9A5F-4BFE218C056F")]
	public enum EDocFuzzyTimeValueEnum
	{
		EDFT_TimeSent = 14,
		EDFT_TimeReceived = 17,
	}
}
