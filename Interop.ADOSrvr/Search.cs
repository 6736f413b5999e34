/*
 * Bundles a search request for COM callers: search type, where clause and select clause as BSTR
 * strings, followed by two 32-bit ints.
 */
namespace ADOSrvr {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
    [System.Runtime.InteropServices.GuidAttribute("8BFDF29D-0707-4740-AE8F-9AD7B8844EB0")]
    public struct Search {
        
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string SearchType;
        
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string WhereClause;
        
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string SelectClause;
        
        /// <summary>
        /// GetNext and HitsTotal take four bytes each after the strings, so their order must stay
        /// fixed to match the native layout.
        /// </summary>
        public int GetNext;
        
        public int HitsTotal;
    }
}
