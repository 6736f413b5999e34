/*
 * SessionInfo is a base whose members do nothing: reads return null, writes are ignored and
 * SessionID is null. WebSessionInfo forwards to an HttpSessionState and is what the implicit
 * conversion creates. FormsSessionInfo keeps values in an in-process HybridDictionary.
 */
using System.Web.SessionState;
using System.Collections.Specialized;
using System.Threading;

namespace Midania.Session
{
	public class SessionInfo
	{
		public static implicit operator SessionInfo(HttpSessionState session)
		{
			return new WebSessionInfo(session);
		}

		public virtual object this[string key]
		{
			get{return null;}
			set{}
		}

		public virtual void Remove(string key){}
		public virtual void Clear(){}
		public virtual void Add(string name, object value){}

		public virtual string SessionID{get{return null;}}
	}

	public class WebSessionInfo:SessionInfo
	{
		HttpSessionState m_Collection;
		public WebSessionInfo(HttpSessionState session){m_Collection = session;}
		public override object this[string key]{get{return m_Collection[key];}set{m_Collection[key] = value;}}
		public override void Remove(string key){m_Collection.Remove(key);}
		public override void Clear(){m_Collection.Clear();}
		public override void Add(string name, object value){m_Collection.Add(name, value);}
		public override string SessionID{get{return m_Collection.SessionID;}}
	}

	public class FormsSessionInfo: SessionInfo
	{
		static FormsSessionInfo m_SessionInfo;
		/// <summary>
		/// Creates the shared object on first call and returns the same one afterwards. The public
		/// constructor still allows separate instances.
		/// </summary>
		public static FormsSessionInfo instance()
		{
			if (m_SessionInfo == null)
			{
				m_SessionInfo = new FormsSessionInfo();
			}
			return m_SessionInfo;
		}
			
		HybridDictionary m_Collection;
		public FormsSessionInfo()
		{
			m_Collection = new HybridDictionary();
		}
		public override object this[string key]{get{return m_Collection[key];}set{m_Collection[key] = value;}}
		public override void Remove(string key){m_Collection.Remove(key);}
		public override void Clear(){m_Collection.Clear();}
		public override void Add(string name, object value){m_Collection.Add(name, value);}
		public override string SessionID
		{
			get
			{
				// The id is the current thread's name, and any unnamed thread falls back to one
				// fixed string, so all such threads report the same id.
				string sessionId = Thread.CurrentThread.Name;
				if (string.IsNullOrEmpty(sessionId))
				{
					sessionId = "abc123";
				}
				return sessionId;
			}
		}
	}
}
