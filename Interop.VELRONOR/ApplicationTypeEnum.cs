/*
 * Application type codes set out as single bits 1, 2, 4 and 8, so they can be combined without
 * clashing.
 */
using global::System;
using global::System.Runtime.CompilerServices;
using global::System.ComponentModel;
using global::System.Runtime.InteropServices;

namespace VELRONOR
{
    [Guid("E580279F-9CA2-4681-80D6-003F0005A040")]
	public enum ApplicationTypeEnum
	{
		AppUnspecified = 0,
		WebBlazeSSE = 1,
		iBlazeSSENetwork = 2,  
		iBlazeSSEMobile = 4,  
		SWAdminSSE = 8,
		/// <summary>
		/// OR of all four bits: 1 | 2 | 4 | 8 = 15.
		/// </summary>
		AppAll = WebBlazeSSE | iBlazeSSENetwork | iBlazeSSEMobile | SWAdminSSE,
	}
}
