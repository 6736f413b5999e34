/*
 * Two explicit negative constants, QUERYTIMEOUT_INFINITE at -50 and QUERY_NORECORDLIMIT at -150,
 * which pass to COM as integers.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("39C400B5-7FE5-4DC1-9A45-3E1268DEA07F")]
	public enum QUERY_CONST
	{
		QUERYTIMEOUT_INFINITE = -50,
		QUERY_NORECORDLIMIT = -150
	}
}
