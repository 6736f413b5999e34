/*
 * Data source type codes numbered from DS_Unknown at 0 to DS_ClassicBriefcase at 7. The numbers
 * are written out explicitly, so reordering the members does not change their values.
 */
using global::System;
using global::System.Runtime.CompilerServices;
using global::System.ComponentModel;
using global::System.Runtime.InteropServices;

namespace VELRONOR
{
    [Guid("7142EC93-C344-4203-BCC7-85E75B033681")]
	public enum DataSourceTypeEnum
	{
		DS_Unknown = 0,
		DS_SaturnCore = 1,
		DS_SQLServerCore = 2,
		DS_SaturnExternal = 3,
		DS_SQLServerExternal = 4,
		DS_CaseVault = 5,
		DS_AccessExternal = 6,
		DS_ClassicBriefcase = 7,
	}
}
