/*
 * Holds a single loader parameter key, DLP_AutoCommitRowCount, at 1; no member is defined for the
 * zero default.
 */
using global::System;
using global::System.Runtime.CompilerServices;
using global::System.ComponentModel;
using global::System.Runtime.InteropServices;

namespace VELRONOR
{
    [Guid("3020AFC7-CA24-4951-B9DE-87A573B590AA")]
	public enum DataLoaderParameterEnum
	{
		DLP_AutoCommitRowCount = 1,
	}
}
