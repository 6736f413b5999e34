/*
 * POS_BOF is 0, POS_UNKNOWN -1 and POS_EOF -2, all explicit, so reordering the members changes no
 * value.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("2DF64010-A5AA-4E72-95ED-F23C6C9626AF")]
	public enum POS_CONST
	{
		POS_BOF = 0,
		POS_UNKNOWN = -1,
		POS_EOF = -2
	}
}
