using System;
using System.IO;

namespace Midania.BusinessLogic
{
    /// <summary>
    /// Members count up from zero in order, so inserting or reordering one changes the number of
    /// every later type.
    /// </summary>
    public enum TranscriptType : int
    {
        TransTypeNotAFile = 0,       /** Not an Imaportable Type Usually Windows File */
        TransTypeASCII,              /** ASCII File */
        TransTypeWordPerfect,        /** WordPerfect File */
        TransTypeNotASCII,           /** NonASCII File */
        TransTypeLiveNote,           /** WinLiveNote File */
        TransTypeLiveNotePCF,        /** Compressed */
        TransTypeEmptyFile			/** ASCII File with 0 bytes in length */
    };

    public enum SearchResultsWriterSortType
    {
        enLine,
        enDate,
        enIssue,
        enIssueExploded,
        enNone
    }
}
