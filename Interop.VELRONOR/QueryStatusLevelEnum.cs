/*
 * QSL_Unknown 0 through QSL_Tertiary 3, the same numbering as the first four members of
 * ProcessStatusLevelEnum.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("67B276AF-0394-4AB1-95B1-8A2D07C0F63D")]
	public enum QueryStatusLevelEnum
	{
		QSL_Unknown,
		QSL_Primary,
		QSL_Secondary,
		QSL_Tertiary
	}
}
