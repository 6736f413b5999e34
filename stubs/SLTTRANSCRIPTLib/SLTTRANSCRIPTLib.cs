// Stand-in for the SLTTRANSCRIPTLib type library: the transcript manager that imports a transcript file into a
// case. Built into the SLTMain stand-in assembly. Importing needs the transcript engine.
using System;

namespace SLTTRANSCRIPTLib
{
    /// <summary>The transcript manager: holds the import settings; the import and its status need the transcript engine.</summary>
    public class TranscriptManagerClass
    {
        public string SourceTranscriptFilePath { get; set; }
        public string DestinationTranscriptFilePath { get; set; }
        public string CaseDirectory { get; set; }
        public string TranscriptDirectory { get; set; }
        public string TranscriptFormatFilePath { get; set; }
        public string TranscriptDescription { get; set; }
        public bool UseConform { get; set; }
        public bool UseAmicus { get; set; }
        public bool UseFormFeeds { get; set; }
        public bool RemoveTimeStamps { get; set; }
        public short LineNumber { get; set; }
        public short PageNumber { get; set; }
        public string PageNumberText { get; set; }
        public short SpacesAfterLineNumber { get; set; }
        public int Status => throw new NotImplementedException("TranscriptManagerClass.Status");
        public void LoadTranscript() => throw new NotImplementedException("TranscriptManagerClass.LoadTranscript");
    }
}
