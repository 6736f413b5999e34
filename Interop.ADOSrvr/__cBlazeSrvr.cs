/*
 * Declares a COM callback interface reached through IDispatch, with four methods, and one managed
 * delegate type per method whose parameters match it. __cBlazeSrvr_SinkHelper implements the
 * interface and forwards each incoming call to a delegate of the matching type, so a handler
 * receives exactly the arguments the COM source sent. The ref parameters are in/out, so a handler
 * that sets Cancel or modVar has the new value returned to the caller.
 */
namespace ADOSrvr {
    /// <summary>
    /// ComVisible(false) keeps these delegate types out of what COM clients see; only managed
    /// handlers use them.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void __cBlazeSrvr_AsyncCompleteEventHandler([System.Runtime.InteropServices.In()] ADODB.EventStatusEnum adStatus, [System.Runtime.InteropServices.In()] int ReceivedRows, [System.Runtime.InteropServices.In()] int TotalRows, [System.Runtime.InteropServices.In()] int DwnLdTime);
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void __cBlazeSrvr_AsyncProgressEventHandler([System.Runtime.InteropServices.In()] ADODB.EventStatusEnum adStatus, [System.Runtime.InteropServices.In()] int ReceivedRows, [System.Runtime.InteropServices.In()] int TotalRows, [System.Runtime.InteropServices.In()] int DwnLdTime, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref bool Cancel, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref int modVar);
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void __cBlazeSrvr_ConflictDoneEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strReturn);
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void __cBlazeSrvr_SortProgressEventHandler([System.Runtime.InteropServices.In()] int Cur, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref bool Cancel);
    /// <summary>
    /// Calls arrive through IDispatch by dispatch ID, so the DispId values, not member order or
    /// names, tie each method to the source's calls.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("3EEBA3BE-D101-42BE-8584-C4625CAA10F9")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)(4240))]
    public interface __cBlazeSrvr {
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void AsyncProgress([System.Runtime.InteropServices.In()] ADODB.EventStatusEnum adStatus, [System.Runtime.InteropServices.In()] int ReceivedRows, [System.Runtime.InteropServices.In()] int TotalRows, [System.Runtime.InteropServices.In()] int DwnLdTime, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref bool Cancel, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref int modVar);
        
        /// <summary>
        /// AsyncComplete carries the same status and row-count arguments as AsyncProgress but no
        /// ref parameters, so nothing flows back to the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void AsyncComplete([System.Runtime.InteropServices.In()] ADODB.EventStatusEnum adStatus, [System.Runtime.InteropServices.In()] int ReceivedRows, [System.Runtime.InteropServices.In()] int TotalRows, [System.Runtime.InteropServices.In()] int DwnLdTime);
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void SortProgress([System.Runtime.InteropServices.In()] int Cur, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref bool Cancel);
        
        /// <summary>
        /// The BSTR argument is converted to a managed string before any handler sees it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void ConflictDone([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strReturn);
    }
}
