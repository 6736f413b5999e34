/*
 * Because TO_UseDefaults is -1, TO_CompleteResults is 0 and TO_OptimizeForSpeed is 1.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("6B9A785D-5F63-4BA6-84E1-8A88CD9158BD")]
	public enum TallyOptionEnum
	{
		TO_UseDefaults = -1,
		TO_CompleteResults,
		TO_OptimizeForSpeed
	}
}
