/*
 * UpToDate is 0, UpdateSuggested 1 and UpdateRequired 2, numbered by position.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("55F7410C-FB8A-4970-A81C-9275E2B5CA5B")]
	public enum VersionCheckEnum
	{
		UpToDate,
		UpdateSuggested,
		UpdateRequired
	}
}
