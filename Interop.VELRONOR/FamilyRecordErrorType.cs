/*
 * Family record error categories: FRE_TotalErrors takes 0, ahead of the three specific kinds
 * numbered 1 to 3.
 */
using global::System;
using global::System.Runtime.CompilerServices;
using global::System.ComponentModel;
using global::System.Runtime.InteropServices;

namespace VELRONOR
{
    [Guid("D1EFE409-F49B-4BCC-BDB2-35753A573E85")]
	public enum FamilyRecordErrorType
	{
		FRE_TotalErrors = 0,
		FRE_ChildrenMissingParentReference = 1,
		FRE_ParentsMissingChildrenReference = 2,
		FRE_IrretrievableRecords = 3,
	}
}
