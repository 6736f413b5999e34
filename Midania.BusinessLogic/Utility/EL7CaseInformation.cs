namespace Midania.Utility
{
	/// <summary>
	/// Case information that an installation may keep with the cases in a database.
	/// </summary>
	public sealed class EL7CaseInformation
	{
		/// <summary>
		/// The private constructor prevents instances; the class has only static members.
		/// </summary>
		private EL7CaseInformation()
		{
		}

		/// <summary>
		/// Brings the latest template settings stored with the cases in the database into
		/// the case files. This installation keeps no such database: the case files under
		/// the data root are the only store of the template settings, so there is nothing
		/// to download.
		/// </summary>
		public static void DownloadTemplates()
		{
		}
	}
}
