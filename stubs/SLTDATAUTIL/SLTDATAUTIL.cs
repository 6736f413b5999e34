// Stand-in for the SLTDATAUTIL type library: the transcript indexer that builds the full-text index of a case's
// transcripts. Built into the SLTMain stand-in assembly. Indexing needs the search engine.
using System;
using VELRONOR;

namespace SLTDATAUTIL
{
    /// <summary>The transcript indexer: holds the index folder; setting up and indexing need the search engine.</summary>
    public class TranscriptIndexerClass : IDtsIndexer
    {
        private string m_XftFile;

        public void SetXftFile(string bstrXftParentPath) => m_XftFile = bstrXftParentPath;
        public void Initialize(string strAppRoot, string strCaseRoot, string strIndexRoot)
            => throw new NotImplementedException("TranscriptIndexerClass.Initialize");
        public void IndexIncrementally(ILog pLog) => throw new NotImplementedException("TranscriptIndexerClass.IndexIncrementally");
    }
}
