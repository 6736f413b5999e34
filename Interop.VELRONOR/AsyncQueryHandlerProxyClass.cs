/*
 * Declares a COM-imported coclass for executing, counting, testing and cancelling IQuery objects.
 * ExecuteQuery returns an ITypedRecordSet and ExecuteQueryAsync returns a string. Every member is
 * extern with InternalCall, so no managed body runs: the runtime forwards each call to the COM
 * object created for the class GUID. ComSourceInterfaces names IAsyncQueryHandlerEvents as the
 * outgoing event interface, and IAsyncQueryHandlerEvents_SinkHelper routes those callbacks to
 * managed handlers.
 */
using global::System;
using global::System.Runtime.InteropServices;
using global::System.Runtime.CompilerServices;
using global::System.ComponentModel;
using global::System.Diagnostics.CodeAnalysis;

namespace VELRONOR
{
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("VELRONOR.IAsyncQueryHandlerEvents\0\0")]
    [TypeLibType((short)2)]
    [Guid("BF75D8D5-FFC1-40B6-BA37-84539377B929")]
    public class AsyncQueryHandlerProxyClass : IAsyncQueryHandler, AsyncQueryHandlerProxy, IAsyncQueryHandlerEvents_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ITypedRecordSet ExecuteQuery([In][MarshalAs(UnmanagedType.Interface)] IQuery pQuery);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int ExecuteCount([In][MarshalAs(UnmanagedType.Interface)] IQuery pQuery);
        /// <summary>
        /// CancelQuery is overloaded: this one takes a uint identifier, and the other takes a
        /// string marshaled as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CancelQuery([In] uint dwQueryID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void TestQuery([In][MarshalAs(UnmanagedType.Interface)] IQuery pQuery);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CancelQuery([In][MarshalAs(UnmanagedType.BStr)] string strQueryID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ExecuteQueryAsync([In][MarshalAs(UnmanagedType.Interface)] IQuery pQuery);
        public virtual extern int QueryTimeout { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
}
