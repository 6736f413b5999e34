/*
 * Four results numbered 0 to 3, where Success is 0 and so is also the default value.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("82C10D0C-9DE8-42B0-8A43-4E850D23ED0F")]
	public enum LoginResultEnum
	{
		Success,
		Failure,
		LockedOut,
		InsufficientLicenses
	}
}
