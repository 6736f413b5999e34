using System;

namespace Midania.BusinessLogic
{
	/// <summary>
	/// Summary description for INativeToHTMLConverter.
	/// </summary>
	public interface INativeToHTMLConverter
	{
		/// <summary>
		/// Both paths come from the caller, and a string is returned.
		/// </summary>
		string Convert(string inputNativeFilePath, string outputHTMLFilePath);
	}
}
