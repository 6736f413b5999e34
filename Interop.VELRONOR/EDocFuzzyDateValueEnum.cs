/*
 * Subset of EDocFieldEnum for DateSent and DateReceived, keeping that enum's numbers 13 and 16.
 */
using global::System;
using global::System.Runtime.CompilerServices;
using global::System.ComponentModel;
using global::System.Runtime.InteropServices;

namespace VELRONOR
{
    [Guid("6A8FA29D-1E30-4563-8DF5-DF596A44F6F2")]
	public enum EDocFuzzyDateValueEnum
	{
		EDFD_DateSent = 13,
		EDFD_DateReceived = 16,
	}
}
