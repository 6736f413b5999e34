/*
 * Binds a creatable COM class by its Guid, and the runtime forwards its extern get_ProductVersion,
 * which takes a VERSION_CONST and returns an int, to the COM object.
 */
using System;
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("EE941BC6-862E-49A6-B270-A4A6A435DF19")]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class ModuleInfoClass : IModuleInfo, ModuleInfo
	{
		public extern virtual int get_ProductVersion([In] VERSION_CONST eValue);
	}
}
