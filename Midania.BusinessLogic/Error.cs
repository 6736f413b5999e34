using System;
using System.Collections.Specialized;
using System.Runtime.InteropServices;
using System.Text;
using System.Web;
using Midania.Session;

namespace Midania.BusinessLogic
{
	//
	//	Error
	//		An error (or a warning) for the error page, WebBlazeError.aspx. Send() leaves it in
	//		the session under "Error" and sends the browser to that page, which shows the item
	//		"Message" of m_nvCollection and lists every item in the error report.
	//
	public class Error
	{
		private const string ErrorPage = "WebBlazeError.aspx";
		private const string ErrorSessionKey = "Error";

		#region Public Vars.

		public NameValueCollection	m_nvCollection = new NameValueCollection();
		public bool					m_bShowSendBtn = true;
		public bool					m_bShowUserDescriptionTextArea = true;
		public bool					m_bShowInTopWindow = false;

		#endregion

		#region Constructors

		public Error(string message)
		{
			m_nvCollection["Message"] = message;
		}

		/// <summary>
		/// exception must not be null; its Message becomes the shown message.
		/// </summary>
		public Error(Exception exception) : this(exception, exception.Message)
		{
		}

		public Error(Exception exception, string message)
		{
			m_nvCollection["Message"] = message;
			// Stored only when it differs from the shown message, so the report does not repeat
			// it.
			if (message != exception.Message)
			{
				AddItem("ExceptionMessage", exception.Message);
			}
			AddItem("ExceptionType", exception.GetType().FullName);

			// COM errors carry their HRESULT
			ExternalException externalException = exception as ExternalException;
			if (externalException != null)
			{
				// X8 pads to eight hex digits, and a negative code prints in two's complement, so
				// -1 gives 0xFFFFFFFF.
				AddItem("ErrorCode", "0x" + externalException.ErrorCode.ToString("X8", CultureFormatProvider.Instance().Culture));
			}

			AddItem("Source", exception.Source);
			AddItem("StackTrace", exception.StackTrace);
			if (exception.InnerException != null)
			{
				AddItem("InnerException", exception.InnerException.ToString());
			}

			// a message raised on purpose for the user is nothing to report
			WebBlazeException webBlazeException = exception as WebBlazeException;
			if (webBlazeException != null && webBlazeException.IsUserMessage)
			{
				MakeWarning();
			}
		}

		#endregion

		#region Public methods

		//
		// A warning: the error page offers no error report to send.
		public void MakeWarning()
		{
			m_bShowSendBtn = false;
			m_bShowUserDescriptionTextArea = false;
		}

		public void AddErrorToSession(SessionInfo session, string key)
		{
			session[key] = this;
		}

		public void RedirectToErrorPage(HttpResponse response)
		{
			if (m_bShowInTopWindow)
			{
				// the failing page may be a frame: load the error page into the whole window
				response.Clear();
				response.Write("<html><body><script type=\"text/javascript\">window.top.location.href = '" + ErrorPage + "';</script></body></html>");
				response.End();
			}
			else
			{
				response.Redirect(ErrorPage, true);
			}
		}

		public void Send(HttpResponse response, SessionInfo session)
		{
			// The session must hold the error first, because the redirect ends the request and
			// nothing after it runs.
			AddErrorToSession(session, ErrorSessionKey);
			RedirectToErrorPage(response);
		}

		public override string ToString()
		{
			StringBuilder text = new StringBuilder();
			// One "key: value" line per item, in the order the items were added.
			foreach (string key in m_nvCollection.AllKeys)
			{
				if (text.Length != 0)
				{
					text.Append(Environment.NewLine);
				}
				text.Append(key).Append(": ").Append(m_nvCollection[key]);
			}
			return text.ToString();
		}

		#endregion

		private void AddItem(string name, string value)
		{
			// Null or empty values are left out, so an exception that was never thrown has no
			// StackTrace item.
			if (value != null && value.Length != 0)
			{
				m_nvCollection[name] = value;
			}
		}
	}
}
