/*
 * Four values numbered 0 to 3 from GracefulLogout, so declaration order fixes the numbers COM
 * receives.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("5826645B-E7CC-4707-A5A1-5CAB83A1C48F")]
	public enum LogoutTypeEnum
	{
		GracefulLogout,
		Killed,
		TimeoutSwept,
		DoubleLoginKilled
	}
}
