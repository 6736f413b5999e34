/*
 * Document verify type codes 1 and 2; no member has the zero default.
 */
using global::System;
using global::System.Runtime.CompilerServices;
using global::System.ComponentModel;
using global::System.Runtime.InteropServices;

namespace VELRONOR
{
    [Guid("7884655C-03D3-4A6E-94D6-F404CEB83DF6")]
	public enum DocVerifyTypeEnum
	{
		DV_BegDoc = 1,
		DV_DocID = 2,
	}
}
