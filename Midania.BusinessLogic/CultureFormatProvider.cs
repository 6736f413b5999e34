/*
 * Holds one process-wide CultureInfo in a static field: Initialize replaces it by name, and each
 * Instance() call returns a new wrapper that sets en-US only if no culture has been set yet.
 */
using System.Globalization;
using System.Web;
using VELRONOR;

namespace Midania.BusinessLogic
{
	public class CultureFormatProvider 
	{
		private CultureFormatProvider() 
		{
			if (cultureInfo == null)
			{
				cultureInfo = new CultureInfo("en-US");
			}
		}

		//	Initialize
		static public void Initialize (string cultureName)
		{
			cultureInfo = new CultureInfo (cultureName);
		}

		//	Instance
		public static CultureFormatProvider Instance() 
		{
			return new CultureFormatProvider();
		}

		//	Culture
		public CultureInfo Culture {get {return cultureInfo;}}

		//	Vars
		private static CultureInfo cultureInfo;
	}
}
