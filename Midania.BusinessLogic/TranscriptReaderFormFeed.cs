using System.IO;

namespace Midania.BusinessLogic
{
	public class TranscriptReaderFormFeed : TranscriptReader
	{
		public TranscriptReaderFormFeed( StreamReader reader, int InitPage, int Preface, int LPPFlag, int Margin, int PreambleLines, int HeaderLines ) : 
			base( reader, InitPage, Preface, LPPFlag, Margin, PreambleLines, HeaderLines )
		{}

		//
		// Calls the function in the base class, retrieves the next one
		// and then checks to see if we retrieved an ending
		// element right after -- in which case, return the 
		// ending element that follows that we skipped.
		protected override ElementType ReadOneLine()
		{
			ElementType retValue = ElementType.Line;

			//
			// Attempt to read the next element; however if it's a end of a page or document,
			// we will return for the user those elements
			m_LineText = Reader.ReadLine();
			IncrementLineNumber();
			IncrementAbsLineNumber();
			MarginSetLineNumber();

			// Peek does not consume, so the next read is undisturbed; a form-feed line is read
			// past here and never comes back as a Line, along with any text sharing that line.
			int nextValue = Reader.Peek();

			switch(nextValue)
			{
				// End of input also closes the page, so a last page without a trailing form feed
				// still ends.
				case endOfFile:
					retValue = ElementType.EndPage;
					break;

				case formFeed:
					//Have to read an additional byte to read past the End-of-Line...idiosyncrasies
					//of reading windows text files by the FileStream class
					Reader.ReadLine();
					retValue = ElementType.EndPage;
					break;

				default:
					retValue = ElementType.Line;
					break;
			}
			return retValue;
		}

		protected override bool SetPageNumber()
		{
			// Takes back one absolute line count and always reports success.
			DecrementAbsLineNumber();
			return true;
		}
	}
}
