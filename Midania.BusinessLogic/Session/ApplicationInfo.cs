/*
 * Wraps ASP.NET application state so that every write is done between Lock and UnLock, and
 * converts implicitly from HttpApplicationState.
 */
using System.Web;

namespace Midania.Session
{
	public class ApplicationInfo
	{
		HttpApplicationState m_Collection;
		
		ApplicationInfo(HttpApplicationState app){m_Collection = app;}
		public static implicit operator ApplicationInfo(HttpApplicationState app){return new ApplicationInfo(app);}
		public object this[string key]{get{return m_Collection[key];} set{m_Collection.Lock(); m_Collection[key] = value; m_Collection.UnLock();}}
	}
} 
