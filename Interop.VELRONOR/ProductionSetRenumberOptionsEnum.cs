/*
 * PSRO_None is 0, PSRO_FamilySortProductionSetMembers 1 and its IfSupported variant 2, numbered by
 * position.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("44997917-A2E2-48B3-B9F9-7EFCFAC64605")]
	public enum ProductionSetRenumberOptionsEnum
	{
		PSRO_None,
		PSRO_FamilySortProductionSetMembers,
		PSRO_FamilySortProductionSetMembersIfSupported
	}
}
