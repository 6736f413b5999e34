/*
 * Describes one lookup for COM callers: a lookup table name and two column names travel as BSTR
 * strings, and an ADODB Recordset travels as an interface pointer.
 */
namespace ADOSrvr {
    /// <summary>
    /// Sequential layout makes the native field order follow declaration order, so reordering
    /// fields breaks the match with the native struct.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
    [System.Runtime.InteropServices.GuidAttribute("D116E77D-3080-44A9-9A92-E73282B282D5")]
    public struct LookupSchema {
        
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string LookupTable;
        
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public ADODB.Recordset Recordset;
        
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string ShortCutCol;
        
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string ExpandedCol;
    }
}
