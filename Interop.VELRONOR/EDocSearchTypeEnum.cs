/*
 * EDoc search modes numbered 1 to 3; zero, the enum default, matches no defined member.
 */
using global::System;
using global::System.Runtime.CompilerServices;
using global::System.ComponentModel;
using global::System.Runtime.InteropServices;

namespace VELRONOR
{
    [Guid("43BD9B8C-15A4-4145-BD0B-0E5FCC38B82F")]
	public enum EDocSearchTypeEnum
	{
		EDOC_HasEDoc = 1,
		EDOC_HasNoEDoc = 2,
		EDOC_Contains = 3,
	}
}
