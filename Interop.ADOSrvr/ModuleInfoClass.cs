/*
 * Wraps a creatable COM class whose getters return a module path string, file and product versions
 * as ints or strings, a size and two dates. Constructing it with new makes the runtime create the
 * COM object from the class's GUID. Every method here is extern with no managed body, so each call
 * goes straight through to that COM object. No class interface of its own is generated, so callers
 * reach these getters through the interfaces the class implements.
 */
namespace ADOSrvr {
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("0655A7E2-63F8-4F9C-980E-7F08223076A3")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class ModuleInfoClass : _ModuleInfo, ModuleInfo, VELRONOR.IModuleInfo {
        
        /// <summary>
        /// SpecialName with the get_ prefix marks these as property getters; the BSTR result is
        /// converted to a managed string on return.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_ModulePath();
        
        /// <summary>
        /// Returns an int chosen by the VELRONOR.VERSION_CONST selector passed in;
        /// get_ProductVersion below takes the same selector for the product version.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern int get_FileVersion([System.Runtime.InteropServices.In()] VELRONOR.VERSION_CONST eValue);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_FileVersionString();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern int get_ProductVersion([System.Runtime.InteropServices.In()] VELRONOR.VERSION_CONST eValue);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_ProductVersionString();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern int get_FileSize();
        
        /// <summary>
        /// The COM date value is marshaled into a System.DateTime; get_DateCreated below comes back
        /// the same way.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern System.DateTime get_DateLastModified();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern System.DateTime get_DateCreated();
    }
}
