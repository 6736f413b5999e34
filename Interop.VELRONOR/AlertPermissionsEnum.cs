/*
 * Four alert permission codes with no explicit numbers, so they take 0 through 3 in declaration
 * order.
 */
using global::System;
using global::System.Runtime.CompilerServices;
using global::System.ComponentModel;
using global::System.Runtime.InteropServices;

namespace VELRONOR
{
    [Guid("6D38C843-F14B-4C2B-B1E9-18EAC923A490")]
	public enum AlertPermissionsEnum
	{
		SAP_Read,
		SAP_Add,
		SAP_Edit,
		SAP_Delete,
	}
}
