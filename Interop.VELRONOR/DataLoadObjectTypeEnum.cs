/*
 * Object type codes for data loading, numbered consecutively 0 to 6, with DLO_Unspecified at zero
 * as the default.
 */
using global::System;
using global::System.Runtime.CompilerServices;
using global::System.ComponentModel;
using global::System.Runtime.InteropServices;

namespace VELRONOR
{
    [Guid("69B5D364-0553-4828-A0B0-6C6AF760934F")]
	public enum DataLoadObjectTypeEnum
	{
		DLO_Unspecified = 0,
		DLO_Image = 1,
		DLO_HotFactList = 2,
		DLO_Email = 3,
		DLO_EDoc = 4,
		DLO_Attachment = 5,
		DLO_OCR = 6,
	}
}
