/*
 * EDoc type codes set out as separate bits 1, 2, 4 and 8 above ETYPE_None at 0, so any combination
 * has a distinct value.
 */
using global::System;
using global::System.Runtime.CompilerServices;
using global::System.ComponentModel;
using global::System.Runtime.InteropServices;

namespace VELRONOR
{
    [Guid("1C505676-6C1A-4585-8E9F-3A6D43BBDD9A")]
	public enum EDocTypeEnum
	{
		ETYPE_None = 0,
		ETYPE_Efile = 1,
		ETYPE_Email = 2,
		ETYPE_Attachment = 4,
		ETYPE_Xml = 8,
	}
}
