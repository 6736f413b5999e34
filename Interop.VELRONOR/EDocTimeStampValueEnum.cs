/*
 * Subset of EDocFieldEnum for TimeStampSent and TimeStampReceived, keeping that enum's numbers 15
 * and 18.
 */
using global::System;
using global::System.Runtime.CompilerServices;
using global::System.ComponentModel;
using global::System.Runtime.InteropServices;

namespace VELRONOR
{
    [Guid("C33EDBE6-3CD2-475A-AF28-BBA12A463812")]
	public enum EDocTimeStampValueEnum
	{
		EDTS_TimeStampSent = 15,
		EDTS_TimeStampReceived = 18,
	}
}
