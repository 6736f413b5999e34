/*
 * Loads transcript files into a case and indexes them, with every working path built from the case
 * path and title. BlazeTranscript and SetTranscriptManagerInput both find the case data folder
 * through GetXFTParentPath and use its TRAN subfolder for transcript files. LoadNewTranscript
 * copies the input options into a TranscriptManagerClass, runs the load, and returns the manager's
 * Status.
 */
using System;
using System.Text;

using SLTMain;
using BELDEVIK;
using VELRONOR;
using SLTDATAUTIL;
using SLTTRANSCRIPTLib;


namespace Midania.BusinessLogic
{
	/// <summary>
	/// Summary description for LoadTranscript.
	/// </summary>
	public class LoadTranscript
	{
        #region Blazer
        public void BlazeTranscript(CaseInformation caseInfo)
		{
            ILog log = new BELDEVIK.FileLogClass();

            TranscriptIndexerClass transcriptIndexer = new SLTDATAUTIL.TranscriptIndexerClass();
            IDtsIndexer dtsIndexer = transcriptIndexer;

            Features features = new Features();
            string serverPath = features.GetServerPath();

            string xftParentPath = GetXFTParentPath(caseInfo);
            string xftTranscriptSubfolderPath = GetXFTParentPath(caseInfo) + @"\TRAN\";

            // The indexer gets the server path, the case data folder and its TRAN subfolder before
            // any other call.
            dtsIndexer.Initialize( serverPath, xftParentPath, xftTranscriptSubfolderPath );

            transcriptIndexer.SetXftFile( GetXFTParentPath(caseInfo) );

            // Called last, once Initialize and SetXftFile have given the indexer its paths; the
            // file log is passed in for its messages.
            transcriptIndexer.IndexIncrementally(log);
            
        }

        /// <summary>
        /// Example: a case path of C:\Data\Cases\Smith with title Smith gives
        /// C:\Data\CaseData\Smith.
        /// </summary>
        private string GetXFTParentPath(CaseInformation caseInfo)
        {
            StringBuilder pathBuilder = new StringBuilder();
            // Cuts the path at the first \Cases\, matched in any letter case; if the path has no
            // \Cases\, IndexOf returns -1 and Remove throws ArgumentOutOfRangeException.
            pathBuilder.Append(caseInfo.Path.Remove(caseInfo.Path.IndexOf(@"\Cases\", StringComparison.OrdinalIgnoreCase)));
            pathBuilder.Append(@"\CaseData\");
            pathBuilder.Append(caseInfo.Title);

            return pathBuilder.ToString();
        }
        #endregion

        public int LoadNewTranscript(LoadTranInput loadTranInput, CaseInformation caseInfo)
        {
            TranscriptManagerClass transcriptManager = new TranscriptManagerClass();

            // Any exception thrown by setup or by the load is caught here. This includes the
            // ArgumentException for a file name outside TRAN, so the caller learns the outcome
            // only from Status.
            try
            {
                SetTranscriptManagerInput(transcriptManager, loadTranInput, caseInfo);

                transcriptManager.LoadTranscript();
            }
            catch (Exception exception)
            {
                string msg = exception.Message;
            }
                          
            return transcriptManager.Status;
        }

        private void SetTranscriptManagerInput(TranscriptManagerClass transcriptManager, LoadTranInput loadTranInput, CaseInformation caseInfo)
        {
            transcriptManager.UseConform = loadTranInput.canUseConform;
            transcriptManager.RemoveTimeStamps = loadTranInput.canRemoveTimeStamp;
            transcriptManager.UseAmicus = loadTranInput.canUseAmicus;
            transcriptManager.UseFormFeeds = loadTranInput.canUseFormFeeds;

            transcriptManager.LineNumber = loadTranInput.lineNumColumn;
            transcriptManager.PageNumber = loadTranInput.pageNumColumn;
            transcriptManager.PageNumberText = loadTranInput.pageNumText;

            transcriptManager.SpacesAfterLineNumber = loadTranInput.spaceAfterLineNum;

            // If the file name leaves the TRAN folder, this throws before the remaining paths and
            // the description are set.
            transcriptManager.DestinationTranscriptFilePath = GetDestinationTranscriptFilePath(GetXFTParentPath(caseInfo) + @"\TRAN\", loadTranInput.tranFileName);
            transcriptManager.CaseDirectory = GetXFTParentPath(caseInfo);
            transcriptManager.TranscriptFormatFilePath = GetXFTParentPath(caseInfo) + @"\SUM.XFT";
            transcriptManager.TranscriptDirectory = GetXFTParentPath(caseInfo) + @"\TRAN\";

            transcriptManager.TranscriptDescription = loadTranInput.transDescription;
            transcriptManager.SourceTranscriptFilePath = loadTranInput.tranSourceFilePath;
        }

        private string GetDestinationTranscriptFilePath(string transcriptDirectory, string tranFileName)
        {
            string destinationPath = transcriptDirectory + tranFileName;
            string fullDirectory = System.IO.Path.GetFullPath(transcriptDirectory);
            string fullDestination = System.IO.Path.GetFullPath(destinationPath);

            // Both paths are run through GetFullPath before the prefix test, so a name such as
            // ..\x.txt resolves outside TRAN and is rejected. The joined path is returned as
            // built, without normalizing.
            if (!fullDestination.StartsWith(fullDirectory, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("Transcript file name must refer to a file in the transcript directory.", "tranFileName");
            }

            return destinationPath;
        }
   
	}
}
