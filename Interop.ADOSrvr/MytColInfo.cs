/*
 * Describes one column for COM callers: a BSTR Name, then Type, Size and Key as 16-bit shorts,
 * laid out in declaration order with 4-byte packing.
 */
namespace ADOSrvr {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
    [System.Runtime.InteropServices.GuidAttribute("3781875C-971C-48E6-90B9-F8420C894B62")]
    public struct MytColInfo {
        
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Name;
        
        public short Type;
        
        public short Size;
        
        public short Key;
    }
}
