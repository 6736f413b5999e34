using System;
using System.IO;
using System.Globalization;

namespace Midania.BusinessLogic
{
	/// <summary>
	/// Base reader that turns a transcript stream into a flat sequence of elements: document,
	/// optional preamble, body, pages and lines. GetElementType returns one element per call, and
	/// subclasses decide in ReadOneLine where a page ends.
	/// </summary>
	public abstract class TranscriptReader
	{
		//
		// ElementType - Use to indicate what element type we 
		// are currently returning.
		public enum ElementType
		{
			StartDocument,
			EndDocument,
			StartPreamble,
			EndPreamble,
			PreambleLine,
			StartBody,
			EndBody,
			StartPage,
			EndPage,
			Line
		};

		//
		// End Of File Designation
		public const int endOfFile = -1;

		//
		// Form feed character
		public const int formFeed = 12;

		//
		// m_PageNumber - Our current page number within the Transcript file
		// m_LineNumber - our current line number within the document
		// m_absLineNumber  - our current absolute line number within the document
		// m_DispLineNumber - the line number justified by our margin
		// m_LastLineNumber - for blank lines
		// m_InitPage - intitial page number
		// m_Preface - page number preface (for mapping to disp page number)
		// m_LPPFlag - LPP setting
		private int m_PageNumber;
		private int m_LineNumber;
		private int m_absLineNumber;
		private int m_DispLineNumber;
		private int m_LastLineNumber;
		private int m_InitPage;
		private int m_Preface;
		private int m_LPPFlag;
		private int m_Margin;
		private int m_PreambleLines;
		private int m_HeaderLines;

		//
		// m_LineText - the actual text of the current line
		public string m_LineText;

		//
		// StreamReader used to access the file
		private StreamReader m_Reader;

		//
		// m_CurrentType - We like to return each element (line, page, etc.)
		// seperately.  For example, when the Body element is returned, we want
		// to return the "start body" element -- hence keep track of
		// the next element to return
		private ElementType m_CurrentType;

		/// <summary>
		/// Reads one body line into m_LineText and advances the counters. Returns Line, or EndPage
		/// when this line closes the page; the value returned becomes the state for the next
		/// GetElementType call.
		/// </summary>
		protected abstract ElementType ReadOneLine();

		protected StreamReader Reader
		{
			get	{
				return m_Reader; 
			}
		}

		//
		// returns current line number, treating 1st line as "0"
		// because it is incremented before returning
		protected int LineNumber
		{
			get	{ 
				return m_LineNumber; 
			}
		}

		//
		// used only by ReadOneLine (passes the LPP flag through to it)
		protected int LPPFlag
		{
			get	{ 
				return m_LPPFlag; 
			}
		}

        public int DisplayLineNumber
        {
            get 
			{
                return m_DispLineNumber; 
            }
        }

		//
		// A function to increment the line number --
		// so we can switch between real counting and
		// setting a hard-coded line number.
		protected void IncrementLineNumber()
		{
			m_LineNumber++;
		}

		protected void IncrementAbsLineNumber()
		{
			m_absLineNumber++;
		}

		protected void DecrementAbsLineNumber()
		{
			m_absLineNumber--;
		}

		//
		// Constructor
		protected TranscriptReader( StreamReader reader, int InitPage, int Preface, int LPPFlag, int Margin, int PreambleLines, int HeaderLines )
		{
			// Always return the start document 1st
			m_CurrentType = ElementType.StartDocument;
			m_Reader = reader;
			// Store Beginning Page Number for later use
			// when disp page number is needed
			m_InitPage = InitPage;
			// A preface only applies when there is no preamble. With preamble lines, m_Preface is
			// 0, so GetPageNumber never returns a negative page.
			if(PreambleLines==0)
				m_Preface = Preface;     //don't want a preface in the preamble
			else
				m_Preface = 0;
			m_LPPFlag = LPPFlag;
			m_Margin = Margin;
			m_PreambleLines = PreambleLines;
			m_HeaderLines = HeaderLines;
			m_absLineNumber = -1;
		}

		//
		// Gets the absolute line number
		public int GetAbsoluteLineNumber()
		{
			return m_absLineNumber;
		}

		//
		// When we go to the next page, increment the number
		// Return an integer page number
		public virtual int GetPageNumber()
		{
			// Page 0 means no body page has started yet (preamble or before). GetDispPageNumber
			// shows it as "Preamble".
			if(m_PageNumber == 0)
				return m_PageNumber;
			// Change calculation to handle Preface -- this gives
			// us a proper relative page number
			else
			{
				if (m_Preface > 0)
				{
					if (m_PageNumber <= m_Preface)
					{
						// Preface pages come back negative so GetDispPageNumber can show them as
						// Roman numerals. With Preface 3, pages 1..3 give -1..-3.
						return -m_PageNumber;
					}
					else
					{
						// First page after the preface maps to InitPage. With InitPage 1 and
						// Preface 3, page 4 gives 1 + 4 - 3 - 1 = 1.
						return m_InitPage + m_PageNumber - m_Preface - 1;
					}
				}
				else
				{
					// Here m_Preface is 0 or less. With InitPage 5 and no preface, page 1 gives 5
					// + 1 - 0 - 1 = 5.
					return m_InitPage + m_PageNumber - m_Preface - 1;
				}
			}
		}

		//
		// Incremented by increment by 1 even on loading (because 1st page is 1)
		// Return a string like "1" or "1-A"
		public virtual string GetDispPageNumber()
		{
			string dispPage = string.Empty;

			// Retrieve the Page Number
			int page = GetPageNumber();

			// Check for Preface
			if (page < 0)
			{
				// Negative page numbers mark preface pages. Their magnitude is shown through
				// RomanNumeral.
				dispPage = (string)new RomanNumeral( -page );
			}
			else
			{
				int val = page;
				switch(val)
				{
					case 0:
						dispPage = "Preamble";
						break;
					default:
						CultureInfo culture = CultureFormatProvider.Instance().Culture;
						dispPage = page.ToString(culture);
						break;
				}
			}
			return dispPage;
		}

		//
		//
		// before using m_DispLinenumber, call this func -- 
		// sets m_DispLineNumber from the line number -- parses number out of the 'margin'
		protected void MarginSetLineNumber()
		{
			// If our desired margin is past the end of our line, don't try
			// to get a value from it!!!
			bool boolLineNumSet = false;

			// m_Margin is the width of the line-number field at the start of each line. A zero
			// margin, or a line shorter than the margin, cannot hold a number, so the count-based
			// fallback below is used.
			if ( m_LineText.Length >= m_Margin && m_Margin > 0 )
			{
				// Only the last margin column is tested for a digit. A line led by a form feed
				// skips the test, because the form feed shifts the number one place to the right.
				if (Char.IsDigit(m_LineText, m_Margin - 1) 
					|| m_LineText[0] == formFeed)
				{
					// there is a number here, we can use it!
					char [] chars = new char[m_Margin];
					string number = string.Empty;   //for line number gathering
					int offset = 0;
					if (m_LineText[0] == formFeed)
					{
						offset = 1;
					}
					// A form-feed line of exactly margin length has only Length - 1 characters
					// after the form feed. Example: margin 5, "\f   12" copies "   12" and yields
					// 12; plain "   12 text" copies "   12" too.
					int count = Math.Min( m_Margin, m_LineText.Length - offset );
					m_LineText.CopyTo( offset, chars, 0, count );
					number = new string( chars, 0, count );
					// remove any leading or tailing white space
					// from our line number
					number = number.Trim();
					// An empty or non-numeric margin throws here and is ignored. boolLineNumSet
					// stays false, and SetLineNumber supplies the number.
					try
					{
						CultureInfo culture = CultureFormatProvider.Instance().Culture;
						m_DispLineNumber = Convert.ToInt32(number,culture);
						// Remembered so that following lines without a readable number (such as
						// blank lines) repeat the last number seen.
						m_LastLineNumber = m_DispLineNumber;
						boolLineNumSet = true;
					}
					catch( Exception )
					{
						// Couldn't parse the line number. Don't Care.
					}
				}
			}

			if ( !boolLineNumSet )
			{
				SetLineNumber();
			}
	
		}

		//
		// before using m_DispLinenumber, call this func -- 
		// sets m_DispLineNumber from the line number
		protected void SetLineNumber()
		{
			// m_LastLineNumber is 0 until a margin number is parsed on this page or preamble.
			// Until then the running count is shown; afterwards the last parsed number is
			// repeated. A parsed 0 also counts as "none yet".
			if(m_LastLineNumber == 0)
				m_DispLineNumber = m_LineNumber;
			else
				m_DispLineNumber = m_LastLineNumber;
		}

		protected virtual bool SetPageNumber()
		{
			return true;
		}

		//
		// GetElementType - Return the current element type.  14 of 15 time, we were 
		// calling this function to get the start element type and then calling it again
		// to increment to the next element.  Therefore, condensing the code to get
		// the current element type and increment to the next made sense.
		public ElementType GetElementType()
		{
			// Return the value of m_CurrentType, then assign m_CurrentType to 
			// the new type we want according to the state we're moving into
			// in this function
			ElementType retValue = m_CurrentType;;

			// Each call returns the state held on entry and moves to the next one. Callers loop
			// until EndDocument.
			switch( m_CurrentType )
			{
				case ElementType.StartDocument:
					// An empty stream goes straight to EndDocument, with no body or page elements.
					if(m_Reader.Peek() == endOfFile)
					{
						//Transcript with no content
						m_CurrentType = ElementType.EndDocument;
					}
					else
					{
						// Zero or negative PreambleLines means there is no preamble.
						if (m_PreambleLines <= 0)
						{
							m_CurrentType = ElementType.StartBody;
						}
						else
						{
							m_CurrentType = ElementType.StartPreamble;
						}
					}
					break;

				case ElementType.StartPreamble:
					m_LineNumber = 0;
					m_DispLineNumber = 0;
					m_LastLineNumber = 0;
					m_CurrentType = ElementType.PreambleLine;
					break;

				case ElementType.PreambleLine:
					// The text for the PreambleLine being returned is read during this call, so
					// m_LineText holds it when the caller receives the element.
					m_CurrentType = ReadPreambleLine();
					break;


				case ElementType.EndPreamble:
					if(m_Reader.Peek() == endOfFile)
					{
						//preamble was the only thing...bad practice, but it's happened.
						m_CurrentType = ElementType.EndDocument;
					}
					else
					{
						m_CurrentType = ElementType.StartBody;
					}
					break;

				// The result of SetPageNumber is not used; the base version always returns true.
				case ElementType.StartBody:
					// Always start the 1st body with a page
					m_CurrentType = ElementType.StartPage;
					// Set the page number
					SetPageNumber();
					break;

				// Counters reset on every page, so LineNumber counts from 1 within each page after
				// the first ReadOneLine.
				case ElementType.StartPage:
					{
						// Resetting the Line Number BEFORE we even evaluate 
						// this line!!! Go!!! Now!!!!
						m_LineNumber = 0;
						m_DispLineNumber = 0;
						m_LastLineNumber = 0;

						// Increment the Page Number now...
						m_PageNumber++;
						//InhibitAbsLineFix.
						//For some reason I don't want to know about, dtsearch counts
						//the first line as absline=0 BUT page starts at 1
						m_absLineNumber++;
						// Now we can read the "true" first line of the new page
						m_CurrentType = ElementType.Line;
						// Clears m_LineText so StartPage carries no text from the previous page.
						// Both readers shown undo the m_absLineNumber increment above in their
						// override.
						SetStartPageText();
					}
					break;

				case ElementType.Line:
					// As with preamble lines, the line returned as Line is read during this same
					// call.
					m_CurrentType = ReadOneLine();
					break;

				// The next line's existence is checked with Peek, so a page ending at EOF produces
				// EndBody rather than an empty page.
				case ElementType.EndPage:
					// If we're at EOF, then we are done.  Don't
					// Keep reading pages forever!!!
					if(m_Reader.Peek() == endOfFile)
					{
						// Last Page
						m_CurrentType = ElementType.EndBody;
					}
					else
					{
						// Go to next page
						m_CurrentType = ElementType.StartPage;
					}
					break;

				case ElementType.EndBody:
					m_CurrentType = ElementType.EndDocument;
					break;

				case ElementType.EndDocument:
					// The stream is closed on every call that returns EndDocument. Callers must
					// stop reading at EndDocument.
					m_Reader.Close();
					break;
			}
			return retValue;
		}

		/// <summary>
		/// Ends the preamble after PreambleLines lines or at EOF, whichever comes first.
		/// </summary>
		public ElementType ReadPreambleLine()
		{
			ElementType retValue;

			retValue = ElementType.PreambleLine;
			m_LineText = m_Reader.ReadLine();
			m_LineNumber++;
			//InhibitAbsLineFix.
			//For some reason I don't want to know about, dtsearch counts
			//the first line as absline=0 BUT page starts at 1
			m_absLineNumber++;
			// Preamble lines get no margin parsing. m_LastLineNumber is 0 here, so the display
			// number equals the count.
			SetLineNumber();
			int testvalue = m_Reader.Peek();
			if (testvalue == endOfFile)
			{
				retValue = ElementType.EndPreamble;
			}
			else if (m_LineNumber == m_PreambleLines)
			{
				retValue = ElementType.EndPreamble;
			}
			else
				retValue = ElementType.PreambleLine;

			return retValue;
		}

		protected virtual void SetStartPageText()
		{
			m_LineText = string.Empty;
		}
	}
}
