/*
 * Receives __cBlazeSrvr calls as a managed object and passes each one to a stored delegate. Each
 * of the four methods checks its own delegate field. When that field is set, the method forwards
 * every argument unchanged, including the by-reference ones, so a handler's writes come back to
 * the caller. When it is null, the call does nothing. The constructor clears all four fields and
 * the cookie.
 */
#pragma warning disable CS1591

namespace ADOSrvr
{
    /// <summary>
    /// With ClassInterface None, COM reaches this object only through __cBlazeSrvr.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class __cBlazeSrvr_SinkHelper : ADOSrvr.__cBlazeSrvr
    {
        
        /// <summary>
        /// These are public fields rather than events, so code can assign or combine handlers
        /// directly; a combined delegate runs its handlers in order, each seeing the ref values
        /// left by the one before.
        /// </summary>
        public __cBlazeSrvr_AsyncProgressEventHandler m_AsyncProgressDelegate;
        
        public __cBlazeSrvr_AsyncCompleteEventHandler m_AsyncCompleteDelegate;
        
        public __cBlazeSrvr_SortProgressEventHandler m_SortProgressDelegate;
        
        public __cBlazeSrvr_ConflictDoneEventHandler m_ConflictDoneDelegate;
        
        public int m_dwCookie;
        
        public void AsyncProgress([System.Runtime.InteropServices.In()] ADODB.EventStatusEnum b, [System.Runtime.InteropServices.In()] int c, [System.Runtime.InteropServices.In()] int d, [System.Runtime.InteropServices.In()] int e, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref bool f, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref int g) {
            if ((m_AsyncProgressDelegate != null)) {
                m_AsyncProgressDelegate(b, c, d, e, ref f, ref g);
            }
        }
        
        public void AsyncComplete([System.Runtime.InteropServices.In()] ADODB.EventStatusEnum b, [System.Runtime.InteropServices.In()] int c, [System.Runtime.InteropServices.In()] int d, [System.Runtime.InteropServices.In()] int e) {
            if ((m_AsyncCompleteDelegate != null)) {
                m_AsyncCompleteDelegate(b, c, d, e);
            }
        }
        
        public void SortProgress([System.Runtime.InteropServices.In()] int b, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref bool c) {
            if ((m_SortProgressDelegate != null)) {
                m_SortProgressDelegate(b, ref c);
            }
        }
        
        public void ConflictDone([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string b) {
            if ((m_ConflictDoneDelegate != null)) {
                m_ConflictDoneDelegate(b);
            }
        }
        
        /// <summary>
        /// The constructor is internal, so only code in this assembly can create a sink.
        /// </summary>
        internal __cBlazeSrvr_SinkHelper() {
            m_dwCookie = 0;
            m_AsyncProgressDelegate = null;
            m_AsyncCompleteDelegate = null;
            m_SortProgressDelegate = null;
            m_ConflictDoneDelegate = null;
        }
    }
}
#pragma warning restore CS1591
