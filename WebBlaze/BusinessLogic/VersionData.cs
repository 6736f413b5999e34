using System;

namespace Midania.BusinessLogic
{
	/// <summary>
	/// The version of one module of the site.
	/// </summary>
	public class VersionData
	{
		/// <summary>
		/// All four values are stored as given and none is checked, so any field may be null or
		/// empty.
		/// </summary>
		public VersionData(string moduleName, string fileName, string fileVersion, string lastWriteDate)
		{
			ModuleName = moduleName;
			FileName = fileName;
			FileVersion = fileVersion;
			LastWriteDate = lastWriteDate;
		}

		public string ModuleName;
		public string FileName;
		public string FileVersion;
		public string LastWriteDate;
	}
}
