using System;

namespace Midania.BusinessLogic
{
	//
	//	WebBlazeException
	//		Raised on purpose by the web application with a message written for the user
	//		(missing rights, refused login, missing document id, ...). When the message is
	//		meant for the user as it stands, the error page shows it as a warning.
	//
	public class WebBlazeException : Exception
	{
		private bool m_bUserMessage;

		/// <summary>
		/// userMessage is fixed here, and IsUserMessage returns it unchanged for the life of the
		/// exception.
		/// </summary>
		public WebBlazeException(string message, bool userMessage) : base(message)
		{
			m_bUserMessage = userMessage;
		}

		public bool IsUserMessage
		{
			get { return m_bUserMessage; }
		}
	}
}
