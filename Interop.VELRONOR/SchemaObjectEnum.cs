/*
 * SO_Table is 0 and SO_Column is 1, numbered by position.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("54CC38F6-3062-40AB-89D5-E6CD5B5DEAD1")]
	public enum SchemaObjectEnum
	{
		SO_Table,
		SO_Column
	}
}
