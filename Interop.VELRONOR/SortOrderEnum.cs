/*
 * SESO_Unknown is 0, then ascending 1 and descending 2, and their Exploded forms 3 and 4.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("E71842AC-80AC-4143-8CE1-549EF7E88A3D")]
	public enum SortOrderEnum
	{
		SESO_Unknown,
		SESO_Ascending,
		SESO_Descending,
		SESO_Exploded_Ascending,
		SESO_Exploded_Descending
	}
}
