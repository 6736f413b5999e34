/*
 * Finds the image files and page count for one record through an imaging data source described by
 * a UDL file, and manages per-page markup files and lock files. The constructor gets the UDL paths
 * from the repository and runs the query only when the imaging UDL file exists. That query reads
 * the row whose ImgTag equals the record id and turns its directory, file-list and page fields
 * into full paths in m_ImageFiles. Page accessors index that list with 1-based page numbers.
 * Markup and lock paths are built from the annotation directory, the record id and the zero-based
 * page index. LockMarkups holds an open stream on the lock file until UnLockMarkups closes and
 * deletes it, and m_bMarkupLocked records that state.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Globalization;
using System.Text.RegularExpressions;

using SLTMain;



namespace Midania.BusinessLogic
{
	/// <summary>
	/// All query work happens during construction, so the interface methods only read cached fields
	/// or touch the file system.
	/// </summary>
	public class DocumentRepositoryImageInformation : IImageInformation
	{
		private SLTMain.DocumentRepository m_DocumentRepository;
        private string m_DataUdlFileName = String.Empty;
        private string m_ImagingUdlFileName = String.Empty;
        private string m_RecordId = String.Empty;
		/// <summary>
		/// Comes from the Pages field; it is 0 when the field is empty, when no row matches, or
		/// when the imaging UDL file is missing and the query never runs.
		/// </summary>
		private int m_NumPages;
		/// <summary>
		/// Stays null until a matching row is found; entries are resolved paths or String.Empty for
		/// files that could not be found, so list positions still line up with pages.
		/// </summary>
		private StringCollection m_ImageFiles;
		private string m_UserName = String.Empty;
		private string m_Password = String.Empty;
		private ImageLabelInformation m_ImageLabelInformation;
		/// <summary>
		/// The open stream is itself the lock; only one stream is tracked per instance, whatever
		/// page it was opened for.
		/// </summary>
		private FileStream m_MarkupFileStream;
		private bool m_bMarkupLocked;
		/// <summary>
		/// 
		/// </summary>
		/// <param name="documentRepository"></param>
		/// <param name="imageInformation"></param>
		public DocumentRepositoryImageInformation( SLTMain.DocumentRepository documentRepository,SLTMain.IImageInformation imageInformation, String recordId, ImageLabelInformation imageLabelInfo)
		{
			m_DocumentRepository = documentRepository;
			m_RecordId = recordId;
            m_DataUdlFileName = m_DocumentRepository.GetUDL(DocumentRepositoryUdlType.UDLRead);
            m_ImagingUdlFileName = m_DocumentRepository.GetUDL(DocumentRepositoryUdlType.eImaging);

            // Blanking the path skips the query, leaving m_ImageFiles null and m_NumPages at 0.
            if (File.Exists(m_ImagingUdlFileName) == false)
                m_ImagingUdlFileName = String.Empty;

			if (m_ImagingUdlFileName.Length != 0)
				GenerateImageInformation(imageInformation);

			// Set after the query, so if GenerateImageInformation throws, construction fails
			// before this assignment.
			m_ImageLabelInformation = imageLabelInfo; 
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="imageInformation"></param>
		private void GenerateImageInformation(SLTMain.IImageInformation imageInformation)
		{
			IFeatures features;


			features = new SLTMain.Features();

            ADOSrvr.cBlazeSrvr SrvBlaze = null;
            ADOSrvrEnt.cBlazeSrvr EntBlaze = null;
            String objStr = "";


            // Picks one of the two server objects by whether the ULM feature is installed; objStr
            // names the chosen one in any error message.
            if (features.IsFeatureInstalled(FeatureEnum.ULM) == true)
            {
                EntBlaze = new ADOSrvrEnt.cBlazeSrvr();
                objStr = "ADOSrvrEnt ";
            }
            else
            {
                SrvBlaze = new ADOSrvr.cBlazeSrvr();
                objStr = "ADOSrvr ";
            }

            m_UserName = m_DocumentRepository.GetUserName(DocumentRepositoryUdlType.eImaging);
            m_Password = m_DocumentRepository.GetPassword(DocumentRepositoryUdlType.eImaging);
            // Single quotes are doubled to keep the id inside the quoted literal, e.g. O'Neil
            // becomes 'O''Neil'; a null id concatenates as nothing, giving ImgTag = ''.
            String strCriteria = "WHERE ImgTag = '" + (m_RecordId == null ? null : m_RecordId.Replace("'", "''")) + "'";

            ADODB.Recordset recSet;
            String errMsg, errNum;
            System.Globalization.CultureInfo culture = CultureFormatProvider.Instance().Culture;


            if (SrvBlaze != null)
            {
                recSet = SrvBlaze.GetWebRecset(strCriteria, m_ImagingUdlFileName, String.Empty, m_UserName, m_Password);
                errMsg = SrvBlaze.ErrorMsg.ToString();
                errNum = SrvBlaze.ErrorNum.ToString(culture);
            }
            else
            {
                recSet = EntBlaze.GetWebRecset(strCriteria, m_ImagingUdlFileName, String.Empty, m_UserName, m_Password);
                errMsg = EntBlaze.ErrorMsg.ToString();
                errNum = EntBlaze.ErrorNum.ToString(culture);
            }
                
            // A null recordset is the only failure signal checked; the server's message and error
            // number are joined into the thrown exception.
            if (recSet == null)
            {
                errMsg = "\n" + objStr + " Msg: " + errMsg;
                errMsg += "\n" + objStr + " Error Code: " + errNum;
                throw new Exception(errMsg);
            }

            int colCount = recSet.Fields.Count;
            int nRecordCount = recSet.RecordCount;
            bool EOF = recSet.EOF;

            // RecordCount can be -1 when ADO cannot determine it, so EOF is also checked; only the
            // current (first) row is read.
            if ((EOF == false) || (nRecordCount > 0))
            {
                // Column names come from UDL properties, falling back to DefDir, ImgFiles and
                // Pages when a property is empty.
                string imagePath = m_DocumentRepository.GetUdlProperty(DocumentRepositoryUdlType.eImaging, UDLPropertyEnum.eImgFilePath);
                if (imagePath.Length == 0)
                    imagePath = "DefDir";

                string fileList = m_DocumentRepository.GetUdlProperty(DocumentRepositoryUdlType.eImaging, UDLPropertyEnum.eImgFileList);
                if (fileList.Length == 0)
                    fileList = "ImgFiles";

                string pages = m_DocumentRepository.GetUdlProperty(DocumentRepositoryUdlType.eImaging, UDLPropertyEnum.eImgPages);
                if (pages.Length == 0)
                    pages = "Pages";

                string dirPath = recSet.Fields.get_Item(imagePath).Value.ToString();
                // A directory starting with "@I" is relative to the UDL drive property. Example:
                // field "@I/scans/a" with drive "D:\img" gives "D:\img\" plus "scans/a", then a
                // trailing backslash is added further down.
                if (dirPath.ToUpper(culture).StartsWith("@I"))	// "@I"不区分大小写
                {
                    // new driver
                    string reqDir = dirPath.Substring(2,(dirPath.Length - 2));
                    dirPath = m_DocumentRepository.GetUdlProperty(DocumentRepositoryUdlType.eImaging, UDLPropertyEnum.eImgFileDrive);
                        
                    if (dirPath.Length != 0)
                    {
                        if ((!dirPath.EndsWith("\\")) && (!dirPath.EndsWith("/")))
                            dirPath += "\\";
                    }

                        
                    if (reqDir.Length != 0)
                    {
                        if ((reqDir.StartsWith("\\") ) || (reqDir.StartsWith("/")))
                            reqDir = reqDir.Substring(1,(reqDir.Length - 1));
                    }

                    dirPath += (reqDir);
                }

                    
                // A trailing separator lets file names be appended directly by string
                // concatenation.
                if (dirPath.Length != 0)
                {
                    if ((!dirPath.EndsWith("\\")) && (!dirPath.EndsWith("/")))
                        dirPath += "\\";
                }

                string strFileNames = recSet.Fields.get_Item(fileList).Value.ToString();
                string strPages = recSet.Fields.get_Item(pages).Value.ToString();

                //Dts4E00097175 - 添加判断
                if (strPages != null && strPages.Length != 0)
                {
                    // int.Parse throws FormatException on non-numeric text, and that exception
                    // leaves the constructor.
                    m_NumPages = int.Parse(strPages, culture);
                }
                else
                {
                    m_NumPages = 0;
                }
                    

                // Each CRLF-separated line is one file; an empty field yields a single empty
                // entry.
                string[] filenames = Regex.Split(strFileNames, "\r\n");
                m_ImageFiles = new StringCollection();
                m_ImageFiles.AddRange(filenames);

                int nIndex = 0;
                int nCount = m_ImageFiles.Count;
                // nCount is fixed before the loop; the pattern branches below clear and refill the
                // list only when nCount is 1, so the loop never revisits the refilled entries.
                for (; nIndex < nCount; nIndex++)
                {
                    string strValue = m_ImageFiles[nIndex];
                    // Each entry is tried as given, then under dirPath with one leading backslash
                    // removed; the combined path is written back when it exists.
                    if (File.Exists(strValue) == false)
                    {
                        if (strValue.StartsWith("\\") == true)
                            strValue = strValue.Substring(1, (strValue.Length - 1));
                        string strCheck = dirPath + strValue;
                        if (File.Exists(strCheck) == false)
                        {
                            // Blanked first so an entry matching no pattern ends up as
                            // String.Empty.
                            m_ImageFiles[nIndex] = String.Empty;
							
                            int nBrOpen  = strValue.IndexOf("{");
                            int nBrClose = strValue.IndexOf("}");
                            int nSemiColon = strValue.IndexOf(";");
                            // With exactly one entry, a "{start-end}" range expands to one path
                            // per number. Example: "pg{1-3}.tif" gives pg1.tif, pg2.tif and
                            // pg3.tif, each resolved as-is or under dirPath, or added as
                            // String.Empty. Without a dash the list stays empty, and non-numeric
                            // bounds make int.Parse throw.
                            if ((nCount == 1) && (nBrOpen != -1) && (nBrClose != -1) && (nBrOpen < nBrClose))
                            {
                                m_ImageFiles.Clear();
                                string strPageRange = strValue.Substring(nBrOpen + 1, (nBrClose - nBrOpen - 1));
                                int nDash = strPageRange.IndexOf("-");
                                if (nDash != -1)
                                {
                                    string strStartPage = strPageRange.Substring(0, nDash);
                                    string strEndingPage = strPageRange.Substring(nDash + 1, (strPageRange.Length - nDash - 1));
                                    int nStartPage = int.Parse(strStartPage, culture);
                                    int nEndPage = int.Parse(strEndingPage, culture);

                                    // If the start is greater than the end, nothing is added and
                                    // the list stays empty.
                                    for (int nStart = nStartPage; nStart <= nEndPage; nStart++)
                                    {
                                        string strFilePath = strValue.Substring(0, nBrOpen);
                                        strFilePath += nStart.ToString(culture);
                                        strFilePath += strValue.Substring(nBrClose + 1, (strValue.Length - nBrClose - 1));
                                        if (File.Exists(strFilePath) == true)
                                        {
                                            m_ImageFiles.Add(strFilePath);
                                        }
                                        else
                                        {
                                            string strPath = dirPath + strFilePath;
                                            if (File.Exists(strPath) == true)
                                            {
                                                m_ImageFiles.Add(strPath);
                                            }
                                            else
                                            {
                                                m_ImageFiles.Add(String.Empty);
                                            }
                                        }
                                    }
                                }
                            }
                            else if ((nCount == 1) && (nSemiColon != -1))
                            {
                                m_ImageFiles.Clear();
                                // With exactly one entry, a semicolon list such as "a.tif;b.tif"
                                // becomes one entry per name, resolved the same way as range
                                // entries.
                                string[] strFileList = Regex.Split(strValue, ";");
                                foreach(string strMultiMed in strFileList)
                                {
                                    if (File.Exists(strMultiMed) == true)
                                    {
                                        m_ImageFiles.Add(strMultiMed);
                                    }
                                    else
                                    {
                                        string strPath = dirPath + strMultiMed;
                                        if (File.Exists(strPath) == true)
                                        {
                                            m_ImageFiles.Add(strPath);
                                        }
                                        else
                                        {
                                            m_ImageFiles.Add(String.Empty);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            m_ImageFiles[nIndex] = strCheck;
                        }
                    }
                }
            }
            else
            {
                // No row: the page count is 0 and m_ImageFiles stays null, so every page lookup
                // returns the no-image marker.
                m_NumPages = 0;
            }
		}

		#region IImageInformation Members
		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public int GetNumPages()
		{
			return m_NumPages;
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="pageNumber"></param>
		/// <returns></returns>
		public string GetImageSourceURL(int pageNumber)
		{
			// Turns the 1-based page number into a list index.
			pageNumber--;
			// Returned when there is no list, or when the page is out of range and the list holds
			// more than one entry.
			string strValue = "$$NOIMAGE$$";
            int nCount = 0;

            if (m_ImageFiles != null)
            {
                nCount = m_ImageFiles.Count;

                if ((pageNumber >= 0) && (pageNumber < nCount))
                {
                    strValue = m_ImageFiles[pageNumber];
                }
                else if (nCount == 1)
                {
                    // A one-entry list answers any page number with that entry; the entry may be
                    // String.Empty if its file was not found.
                    strValue = m_ImageFiles[0];
                }
            }

			return strValue;
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="pageNumber"></param>
		/// <returns></returns>
		public int GetImagePhysicalPage(int pageNumber)
		{
			// Returns 1 whatever page is asked for.
			return 1;
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="pageNumber"></param>
		/// <returns></returns>
		private string GetMarkupFilePath(int pageNumber)
		{
			string strPath = GetBaseMarkupFilePath(pageNumber);
			// The extension is appended only to a non-empty base, so an empty result means no
			// markup location; File.Exists returns false for an empty path.
			if (strPath.Length != 0)
				strPath += ".ann";
			return strPath;
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="pageNumber"></param>
		/// <returns></returns>
        public bool GetMarkupExists(int pageNumber)
		{
			string strPath = GetMarkupFilePath(pageNumber);
			return File.Exists(strPath);
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="pageNumber"></param>
		/// <returns></returns>
		public string GetMarkupData(int pageNumber)
		{
			string markups = string.Empty;
			string fileName = GetMarkupFilePath(pageNumber);
			if (File.Exists(fileName))
			{
				// Reads the whole file as text; an absent file yields String.Empty.
				StreamReader streamReader	= new System.IO.StreamReader(File.OpenRead(fileName));
				long streamLength			= streamReader.BaseStream.Length;
                streamReader.DiscardBufferedData();	// File must be flushed before reading
				streamReader.BaseStream.Seek(0, SeekOrigin.Begin);
                markups = streamReader.ReadToEnd();
				streamReader.Close();
			}
			return markups;
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="markupData"></param>
		/// <param name="pageNumber"></param>
		public void SaveMarkupData(string markupData, int pageNumber)
		{
            string fileName = GetMarkupFilePath(pageNumber);

            // File.OpenWrite does not truncate, so deleting first keeps bytes of a longer earlier
            // save from surviving; File.Delete ignores a missing file but throws ArgumentException
            // on an empty path.
            File.Delete(fileName);
			StreamWriter  streamWriter	= new System.IO.StreamWriter(File.OpenWrite(fileName));
			streamWriter.BaseStream.Seek(0, SeekOrigin.Begin);
			streamWriter.Write(markupData);	// write markups data into file
			streamWriter.Flush();	// file must be flushed or reading will fail
			streamWriter.Close();
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="pageNumber"></param>
		/// <returns></returns>
		public bool LockMarkups(int pageNumber)
		{
			string fileName = GetMarkupLockFilePath(pageNumber);
			m_MarkupFileStream = null;
			try
			{
				// FileMode.Create with FileShare.None makes any other open of the lock file fail
				// with IOException while this stream is held; an empty path raises
				// ArgumentException and reports false.
				m_MarkupFileStream = File.Open(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
				m_bMarkupLocked = true;
			}
			catch (UnauthorizedAccessException)
			{
				m_bMarkupLocked = false;
			}
			catch (ArgumentException)
			{
				m_bMarkupLocked = false;
			}
			
			catch (IOException ioEx)
			{
				// It appears that the IOException is thrown when access to
				// a file is attempted and the file is *LOCKED*...not
				// when it doesn't exist...if it didn't exist the 
				// File.Open() call would have passed without protest.
				m_bMarkupLocked = false;
			}
			
			// Hmm...it was unable to lock the file...no problem ... then...It will be "not locked"
			return m_bMarkupLocked;
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="pageNumber"></param>
		/// <returns></returns>
        public bool UnLockMarkups(int pageNumber)
		{
			// Close and delete are tried separately; either failure returns false, but the locked
			// flag is cleared in every case.
			bool bValue = true;

            try
            {
				if (m_MarkupFileStream != null)
					m_MarkupFileStream.Close();
			}
			catch (Exception)
			{
				bValue = false;
			}

			try
			{
				string lockFileName = GetMarkupLockFilePath(pageNumber);
				File.Delete(lockFileName);	// will not throw an exception even if the file does not exist
			}
			catch (Exception)
			{
				bValue = false;
			}
			m_bMarkupLocked = false;
			return bValue;
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="pageNumber"></param>
		/// <returns></returns>
		public bool IsMarkupLocked(int pageNumber)
		{
			// The page argument is ignored; the result reflects only this instance's last lock or
			// unlock call, not locks held elsewhere.
			return m_bMarkupLocked;
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="pageNumber"></param>
		/// <returns></returns>
		private string GetMarkupLockFilePath(int pageNumber)
		{
			string strPath = GetBaseMarkupFilePath(pageNumber);
			if (strPath.Length != 0)
				strPath += ".SWLK";
			return strPath;
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="pageNumber"></param>
		/// <returns></returns>
		private string GetBaseMarkupFilePath(int pageNumber)
		{
			// Names use the zero-based index: page 1 of record R1 becomes "<dir>\R1~0", then
			// ".ann" or ".SWLK" is appended by the callers.
			pageNumber--;
			string dir = GetMarkupDir();
            if (dir.Length != 0)
            {
                string markupName = m_RecordId + @"~" + pageNumber;
                // An id containing a directory or volume separator yields an empty path, which
                // every caller treats as having no markup file.
                if (markupName.IndexOfAny(new char[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar, Path.VolumeSeparatorChar }) != -1)
                    return String.Empty;
                if (dir.EndsWith(@"\") == false)
                    dir = dir + @"\";
                dir = dir + markupName;
            }
            return dir;
		}
		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		private string GetMarkupDir()
		{
			System.Globalization.CultureInfo culture = CultureFormatProvider.Instance().Culture;

			string strInterntlDllName = m_DocumentRepository.GetUdlProperty(DocumentRepositoryUdlType.UDLRead, UDLPropertyEnum.csUDLProvider);
			// When the read UDL provider equals this value, compared case-insensitively, no
			// annotation directory is used and all markup paths are empty.
			if (strInterntlDllName.ToLower(culture).Equals("*casevault".ToLower(culture)))
				return String.Empty;

			return m_DocumentRepository.GetUdlProperty(DocumentRepositoryUdlType.eImaging, UDLPropertyEnum.eAnnotationDir);
		}
		/// <summary>
		/// 
		/// </summary>
		public string UserName
		{
			get
			{
				return m_UserName;
			}
		}
		/// <summary>
		/// 
		/// </summary>
		public string Password
		{
			get
			{
				return m_Password;
			}
		}
		public System.DateTime GetMarkupLastWriteDateTime(int pageNumber)
		{
            // DateTime.MinValue is returned when no markup file exists for the page.
            System.DateTime fileTime = System.DateTime.MinValue;
			string fileName = GetMarkupFilePath(pageNumber);
			if (File.Exists(fileName))
			{
				System.IO.FileInfo fileInfo = new FileInfo(fileName);
				fileTime = fileInfo.LastWriteTime;
			}
            return fileTime;
		}
		#endregion

		public ImageLabelInformation GetImageLabelInformation()
		{
			// Returns the label object exactly as it was passed to the constructor.
			return ( m_ImageLabelInformation  );
		}
	}
}
