// Stand-in for the SLTDATAUTIL type library: the transcript indexer that builds the full-text index of a case's
// transcripts. Built into the SLTMain stand-in assembly. The search stand-in reads the transcript files themselves,
// so there is no index to build: the indexer holds its folders and indexing has nothing to do.
using System;
using VELRONOR;

namespace SLTDATAUTIL
{
    /// <summary>The transcript indexer: holds the server, case and index folders and the SUM.XFT folder.</summary>
    public class TranscriptIndexerClass : IDtsIndexer
    {
        private string m_XftFile;
        private string m_AppRoot;
        private string m_CaseRoot;
        private string m_IndexRoot;

        public void SetXftFile(string bstrXftParentPath) => m_XftFile = bstrXftParentPath;

        public void Initialize(string strAppRoot, string strCaseRoot, string strIndexRoot)
        {
            m_AppRoot = strAppRoot;
            m_CaseRoot = strCaseRoot;
            m_IndexRoot = strIndexRoot;
        }

        // The transcripts are searched in their files: nothing is left to index.
        public void IndexIncrementally(ILog pLog)
        {
        }
    }
}
