/*
 * Two values, IP_ImageRoot 0 and IP_MarkupRoot 1, which pass to COM as integers.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("B07848B4-DF5E-48B0-987F-2E29F3506C14")]
	public enum ImagingPathEnum
	{
		IP_ImageRoot,
		IP_MarkupRoot
	}
}
