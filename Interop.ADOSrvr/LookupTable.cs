/*
 * Pairs table and column names with an ADODB Recordset for COM callers; strings cross as BSTRs,
 * the recordset as an interface pointer, and MustSucceed comes last.
 */
namespace ADOSrvr {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
    [System.Runtime.InteropServices.GuidAttribute("250F7347-FFCA-4123-8397-8BAA8996C37B")]
    public struct LookupTable {
        
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Table;
        
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Column;
        
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public ADODB.Recordset Recordset;
        
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string a;
        
        /// <summary>
        /// With no MarshalAs, this short marshals as a two-byte integer; changing it to bool would
        /// change its native size.
        /// </summary>
        public short MustSucceed;
    }
}
