/*
 * Comparer type codes: CT_Unspecified is 0, and CT_PrimaryKey implicitly takes 1 as the next
 * value.
 */
using global::System;
using global::System.Runtime.CompilerServices;
using global::System.ComponentModel;
using global::System.Runtime.InteropServices;

namespace VELRONOR
{
    [Guid("C198F851-FA18-4906-B90C-BE86E614B721")]
	public enum ComparerTypeEnum
	{
		CT_Unspecified = 0,
		CT_PrimaryKey,
	}
}
