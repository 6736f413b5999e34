/*
 * VCA_Available is 1 and VCA_NotAvailable is 2, so the default 0 matches neither.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("1CBD6FD8-4A8F-4440-AE54-B2C25C178BA1")]
	public enum VirtualColumnAvailableEnum
	{
		VCA_Available = 1,
		VCA_NotAvailable
	}
}
