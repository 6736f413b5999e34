using System;

namespace Midania.BusinessLogic
{
	/// <summary>
	/// Keys of the objects the site keeps in a user's session.
	/// </summary>
	public abstract class MidaniaSessionKey
	{
		// the open case (SLTMain.CaseInformation)
		public const string CaseInformation = "caseinfo";
	}
}
