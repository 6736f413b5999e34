using System.IO;

namespace Midania.BusinessLogic
{
	/// <summary>
	/// Reader for transcripts with a fixed number of lines per page (LPPFlag) and no page marks in
	/// the text.
	/// </summary>
	public class TranscriptReaderLinesPerPage : TranscriptReader
	{
		public TranscriptReaderLinesPerPage( StreamReader reader, int InitPage, int Preface, int LPPFlag, int Margin, int PreambleLines, int HeaderLines ) : 
			base( reader, InitPage, Preface, LPPFlag, Margin, PreambleLines, HeaderLines )
		{}

		//
		// Reads the next line of the page.  Every page holds LPPFlag
		// lines, so the page ends after its last line (or at the end
		// of the file).
		protected override ElementType ReadOneLine()
		{
			ElementType retValue = ElementType.Line;

			m_LineText = Reader.ReadLine();
			IncrementLineNumber();
			IncrementAbsLineNumber();
			MarginSetLineNumber();

			// LineNumber counts from 1 after the page reset, so with LPPFlag 25 the 25th line
			// returns EndPage. A zero or negative LPPFlag never matches, so the page then ends
			// only at EOF.
			if (Reader.Peek() == endOfFile || LineNumber == LPPFlag)
			{
				retValue = ElementType.EndPage;
			}
			return retValue;
		}

		//
		// No line of the file marks the page break (as the form feed
		// line does), so the page start takes no absolute line of its own.
		protected override void SetStartPageText()
		{
			base.SetStartPageText();
			DecrementAbsLineNumber();
		}
	}
}
