/*
 * Receives the COM callbacks of IAsyncQueryHandlerEvents and forwards each one to a managed
 * delegate held in a matching public field. Each callback copies its delegate field into a local
 * before the null check, so a handler cleared on another thread between the check and the call
 * cannot cause a null invocation. When no handler is set, the callback does nothing. Alongside one
 * delegate per event, the helper holds m_dwCookie, an int that starts at zero.
 */
using global::System;
using global::System.Runtime.InteropServices;
using global::System.Runtime.CompilerServices;
using global::System.ComponentModel;

namespace VELRONOR
{
    [TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class IAsyncQueryHandlerEvents_SinkHelper : IAsyncQueryHandlerEvents
	{
        /// <summary>
        /// The delegate fields are public so code outside this class can set or clear them; a null
        /// field turns the matching callback into a no-op.
        /// </summary>
        public IAsyncQueryHandlerEvents_QueryStartedEventHandler m_QueryStartedDelegate;
        public IAsyncQueryHandlerEvents_QueryProgressEventHandler m_QueryProgressDelegate;
        public IAsyncQueryHandlerEvents_QueryStatusEventHandler m_QueryStatusDelegate;
        public IAsyncQueryHandlerEvents_QueryCompleteEventHandler m_QueryCompleteDelegate;
        public IAsyncQueryHandlerEvents_QueryAbortedEventHandler m_QueryAbortedDelegate;
        public IAsyncQueryHandlerEvents_QueryFailedEventHandler m_QueryFailedDelegate;

        /// <summary>
        /// The constructor sets this to zero, and no other code in this class reads or writes it.
        /// </summary>
        public int m_dwCookie;

		public void QueryStarted(IQueryHandler a, string b)
        {
            IAsyncQueryHandlerEvents_QueryStartedEventHandler evnt = m_QueryStartedDelegate;
            if (evnt != null)
            {
                evnt(a, b);
                return;
            }
        }

		public void QueryProgress(IQueryHandler a, string b, int c)
        {
            IAsyncQueryHandlerEvents_QueryProgressEventHandler evnt = m_QueryProgressDelegate;
            if (evnt != null)
            {
                evnt(a, b, c);
                return;
            }
        }

		/// <summary>
		/// Passes the QueryStatusLevelEnum and both strings through unchanged, in the same order.
		/// </summary>
		public void QueryStatus(IQueryHandler a, string b, QueryStatusLevelEnum c, string d)
        {
            IAsyncQueryHandlerEvents_QueryStatusEventHandler evnt = m_QueryStatusDelegate;
            if (evnt != null)
            {
                evnt(a, b, c, d);
                return;
            }
        }

		public void QueryComplete(IQueryHandler a, string b, ITypedRecordSet c)
        {
            IAsyncQueryHandlerEvents_QueryCompleteEventHandler evnt = m_QueryCompleteDelegate;
            if (evnt != null)
            {
                evnt(a, b, c);
                return;
            }
        }

		public void QueryAborted(IQueryHandler a, string b)
        {
            IAsyncQueryHandlerEvents_QueryAbortedEventHandler evnt = m_QueryAbortedDelegate;
            if (evnt != null)
            {
                evnt(a, b);
                return;
            }
        }

		public void QueryFailed(IQueryHandler a, string b, string c)
        {
            IAsyncQueryHandlerEvents_QueryFailedEventHandler evnt = m_QueryFailedDelegate;
            if (evnt != null)
            {
                evnt(a, b, c);
                return;
            }
        }

        /// <summary>
        /// The constructor is internal, so only code in this assembly can create the helper; it
        /// starts with every handler null and a zero cookie.
        /// </summary>
        internal IAsyncQueryHandlerEvents_SinkHelper()
		{
            m_dwCookie = 0;
            m_QueryStartedDelegate = null;
            m_QueryProgressDelegate = null;
            m_QueryStatusDelegate = null;
            m_QueryCompleteDelegate = null;
            m_QueryAbortedDelegate = null;
            m_QueryFailedDelegate = null;
        }
    }

}
