namespace Midania.BusinessLogic
{
	//
	//	CaseVaultDocumentRepository
	//		A document repository kept in a CaseVault (UDL provider "*casevault"). It is queried
	//		like any other repository; its rows also carry the image file list and the default
	//		directory of each document's images, in the columns its imaging UDL names.
	//
	public class CaseVaultDocumentRepository : DocumentRepository, ICaseVaultDataSource
	{
		public CaseVaultDocumentRepository(SLTMain.CaseInformation caseInfo, string id,
			SLTMain.DocumentRepositoryUdlType udlType) : base(caseInfo, id, udlType)
		{
		}

		/// <summary>
		/// Imaging column that holds each document's image file list; an empty UDL property falls
		/// back to "ImgFiles".
		/// </summary>
		public string GetImageFilesColumn()
		{
			string column = ((SLTMain.IDocumentRepository)m_DocumentRepository).GetUdlProperty(
				SLTMain.DocumentRepositoryUdlType.eImaging, SLTMain.UDLPropertyEnum.eImgFileList);
			if (column.Length == 0)
				column = "ImgFiles";
			return column;
		}

		/// <summary>
		/// Imaging column that holds each document's default image directory; an empty UDL property
		/// falls back to "DefDir".
		/// </summary>
		public string GetDefDirColumn()
		{
			string column = ((SLTMain.IDocumentRepository)m_DocumentRepository).GetUdlProperty(
				SLTMain.DocumentRepositoryUdlType.eImaging, SLTMain.UDLPropertyEnum.eImgFilePath);
			if (column.Length == 0)
				column = "DefDir";
			return column;
		}
	}
}
