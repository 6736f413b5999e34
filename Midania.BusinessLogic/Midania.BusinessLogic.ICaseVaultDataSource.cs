namespace Midania.BusinessLogic
{
	/// <summary>
	/// Summary description for ICaseVaultDataSource.
	/// </summary>
	public interface ICaseVaultDataSource
	{
		/// <summary>
		/// Not derived from IDataSource, so these column getters stand on their own.
		/// </summary>
		string GetImageFilesColumn();
		string GetDefDirColumn();
	}
}
