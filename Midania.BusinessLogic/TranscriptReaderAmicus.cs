using System.IO;

namespace Midania.BusinessLogic
{
	/// <summary>
	/// Reader for transcripts whose pages are separated by a form feed at the start of each page's
	/// first line.
	/// </summary>
	public class TranscriptReaderAmicus : TranscriptReader
	{
		public TranscriptReaderAmicus( StreamReader reader, int InitPage, int Preface, int LPPFlag, int Margin, int PreambleLines, int HeaderLines ) : 
			base( reader, InitPage, Preface, LPPFlag, Margin, PreambleLines, HeaderLines )
		{}

		//
		// In an Amicus transcript the first line of each page starts with
		// a form feed, ahead of its line number.  Reads the next line and
		// ends the page when the following line opens a new one (or at
		// the end of the file).
		protected override ElementType ReadOneLine()
		{
			ElementType retValue = ElementType.Line;

			m_LineText = Reader.ReadLine();
			IncrementLineNumber();
			IncrementAbsLineNumber();
			// reads the line number past a leading form feed
			MarginSetLineNumber();

			// the form feed marks the page; it is no part of the line's text
			if (m_LineText.Length > 0 && m_LineText[0] == formFeed)
			{
				// Must stay after MarginSetLineNumber, which needs the leading form feed to shift
				// its read by one place.
				m_LineText = m_LineText.Substring(1);
			}

			int nextValue = Reader.Peek();

			// A form feed at the start of the next line means that line opens a new page, so this
			// line closes the current one.
			switch(nextValue)
			{
				case endOfFile:
				case formFeed:
					retValue = ElementType.EndPage;
					break;

				default:
					retValue = ElementType.Line;
					break;
			}
			return retValue;
		}

		//
		// The page break shares its line with the page's first line,
		// so the page start takes no absolute line of its own.
		protected override void SetStartPageText()
		{
			base.SetStartPageText();
			DecrementAbsLineNumber();
		}
	}
}
