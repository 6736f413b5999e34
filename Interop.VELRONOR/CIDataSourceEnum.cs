/*
 * Data source codes in which CI_None is -1, which leaves zero, the enum default, as CI_Core.
 */
using global::System;
using global::System.Runtime.CompilerServices;
using global::System.ComponentModel;
using global::System.Runtime.InteropServices;

namespace VELRONOR
{
    [Guid("10AC4BCA-0ADF-4C7E-94DD-06698CC1382C")]
	public enum CIDataSourceEnum
	{
		CI_None = -1,
		CI_Core = 0,
		CI_Note = 1,
	}
}
