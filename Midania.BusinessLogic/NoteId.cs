/*
 * Identifies a note either on a transcript line or on an OCR document, and converts it to and from
 * a delimited string. Transcript ids format as T|identifier|page|line and OCR ids as O|identifier.
 * A NoteId from the default constructor has no type until a setter fixes it. The transcript, page
 * and line setters make it a transcript note, while SetDocument makes it an OCR note. After that,
 * any setter or getter for the other type throws. Page and line are stored as strings formatted
 * with the shared culture and parsed back by their getters.
 */
using System;
using System.Web;
using SLTMain;

namespace Midania.BusinessLogic
{
    /// <summary>
    /// for identifying the type of note and line number within.
    /// </summary>
    public class NoteId
    {
        public enum NoteType
        {
            /// <summary>
            /// Unknown lasts only until a setter assigns a type, and GetNoteId refuses to format
            /// it.
            /// </summary>
            enNoteTypeUnknown       = 0,
            enNoteTypeTranscript    = 1,
            enNoteTypeOcrBase       = 2
        }

        public NoteId()
        {
            m_NoteType = NoteType.enNoteTypeUnknown;
        }

        public NoteId( NoteType noteType, string transcriptFileName, string pageNumber, string lineNumber, string absoluteLine )
        {
            // Only the transcript type is accepted. The absolute line is stored but is not part of
            // the formatted id.
            if( noteType != NoteType.enNoteTypeTranscript )
            {
                throw( new System.Exception( "Unexpected Note Type." ) );
            }

            m_NoteType  = NoteType.enNoteTypeTranscript;
            m_Page      = pageNumber;
            m_Line      = lineNumber;
            m_AbsoluteLine = absoluteLine;
            m_Identifier    = transcriptFileName;
        }

        public NoteId( NoteType noteType, string ocrFileName )
        {
            // Only the OCR type is accepted; any other type throws.
            if( noteType != NoteType.enNoteTypeOcrBase )
            {
                throw( new System.Exception( "Unexpected Note Type." ) );
            }

            m_NoteType = NoteType.enNoteTypeOcrBase;
            m_Identifier   = ocrFileName;
        }

        public NoteId( string noteId )
        {
            // The first element picks the type and the second becomes the identifier. Transcript
            // ids must split into exactly three elements, while OCR ids need at least two and
            // ignore the rest. Page and line are not filled in here. An identifier containing |
            // splits into extra elements.
            string [] elts = noteId.Split( DELIMITER.ToCharArray() );
            if( elts == null )
            {
                throw( new System.Exception( "Invalid Note Id: " + noteId ) );
            }
            int numElts = elts.Length;

            // there has to be at least 2 elements
            if( numElts <= 1 )
            {
                throw( new System.Exception( "Invalid Note Id: Expected more than 2 elements: " + noteId ) );
            }
            
            switch( elts[0] )
            {
                case TRANSCRIPT_TYPEID:
                    m_NoteType = NoteType.enNoteTypeTranscript;
                    if( numElts != 3 )
                    {
                        throw( new System.Exception( "Invalid Note Id for transcript: " + noteId ) );
                    }
                    break;

                case OCR_TYPEID:
                    m_NoteType = NoteType.enNoteTypeOcrBase;
                    break;

                default:
                    m_NoteType = NoteType.enNoteTypeUnknown;
                    throw( new System.Exception( "Invalid Note Id: unknown type: " + noteId ) );
            }

            m_Identifier = elts[1];

        }

        public NoteType GetNoteType()
        {
            return m_NoteType;
        }

        public bool SetTranscript( string transcriptFileName )
        {            
            // An untyped note becomes a transcript note. An OCR note throws rather than returning
            // false, so true is the only value ever returned.
            if( m_NoteType == NoteType.enNoteTypeUnknown )
            {
                m_NoteType = NoteType.enNoteTypeTranscript;
            }

            if( m_NoteType == NoteType.enNoteTypeTranscript )
            {
                m_Identifier = transcriptFileName;
                return true;
            }

            throw( new System.Exception( "Cannot set a transcript id on an ocr note." ) );
        }

        public string GetTranscript()
        {            
            if( m_NoteType == NoteType.enNoteTypeTranscript )
            {
                return m_Identifier;
            }

            throw( new Exception( "Cannot get a transcript id on an ocr note." ) );
        }

        public bool SetDocument( string docId )
		{
            // An untyped note becomes an OCR note; a transcript note throws.
            if( m_NoteType == NoteType.enNoteTypeUnknown )
            {
                m_NoteType = NoteType.enNoteTypeOcrBase;
            }

            if( m_NoteType == NoteType.enNoteTypeOcrBase )
            {
                m_Identifier = docId;
                return true;
            }
			throw( new System.Exception( "Cannot set a docId on a transcript note." ) );
        }
        
		public string GetDocument( string docId )
        {            
            // Returns the stored identifier for OCR notes; the docId argument is not read.
            if( m_NoteType == NoteType.enNoteTypeOcrBase )
            {
                return m_Identifier;
            }

            throw( new System.Exception( "Cannot Get a docId on a transcript note." ) );

        }

        public bool SetPage( int page )
        {
            if( m_NoteType == NoteType.enNoteTypeUnknown )
            {
                m_NoteType = NoteType.enNoteTypeTranscript;
            }

            // Set page only applies to transcript notes
            if( m_NoteType == NoteType.enNoteTypeTranscript )
            {
                // Formatting with the shared culture pairs with int.Parse in GetPage. Example:
                // SetPage(12) stores "12" and GetPage returns 12.
                System.Globalization.CultureInfo info = CultureFormatProvider.Instance().Culture;
                m_Page = page.ToString( info );
                return true;
            }

            throw( new System.Exception( "Cannot set page on an ocr note." ) );
        }

        public int GetPage()
        {
            if( m_NoteType == NoteType.enNoteTypeTranscript )
            {
                System.Globalization.CultureInfo info = CultureFormatProvider.Instance().Culture;
                // Throws when no page was stored, for example after the string constructor,
                // because int.Parse rejects null.
                return( int.Parse(m_Page, info) );
            }

            throw( new System.Exception( "Cannot get the page on something other than a transcript note." ) );
        }

        public bool SetLine( int line )
        {
            if( m_NoteType == NoteType.enNoteTypeUnknown )
            {
                m_NoteType = NoteType.enNoteTypeTranscript;
            }

            // Set line only applies to transcript notes
            if( m_NoteType == NoteType.enNoteTypeTranscript )
            {
                System.Globalization.CultureInfo info = CultureFormatProvider.Instance().Culture;
                m_Line = line.ToString( info );
                return true;
            }

            throw( new Exception( "Cannot set line on an ocr note." ) );
        }

        public int GetLine()
        {
            if( m_NoteType == NoteType.enNoteTypeTranscript )
            {
                System.Globalization.CultureInfo info = CultureFormatProvider.Instance().Culture;
                // Throws when no line was stored, since int.Parse rejects null.
                return( int.Parse(m_Line, info) );
            }

            throw( new System.Exception( "Cannot get the line on something other than a transcript note." ) );
        }

        public string GetNoteId()
        {
            string noteId = string.Empty;

            switch( m_NoteType )
            {
                case NoteType.enNoteTypeTranscript:
                    noteId = TRANSCRIPT_TYPEID + DELIMITER + m_Identifier + DELIMITER + m_Page + DELIMITER + m_Line;
                    break;

                case NoteType.enNoteTypeOcrBase:
                    noteId = OCR_TYPEID + DELIMITER + m_Identifier;
                    break;

                default:
                    throw( new System.Exception( "Cannot get note id without specifying note type." ) );
            }
            
            return noteId;
        }

        /// <summary>
        /// Set by the constructors or the first setter; it decides which of the other fields are
        /// meaningful.
        /// </summary>
        private NoteType m_NoteType;
        private string m_Identifier;
        private string m_Page;
        private string m_Line;
        private string m_AbsoluteLine;

	    /// <summary>
	    /// Separates elements both when formatting in GetNoteId and when parsing in the string
	    /// constructor.
	    /// </summary>
	    private const string DELIMITER = "|";
	    private const string TRANSCRIPT_TYPEID = "T";
	    private const string OCR_TYPEID = "O";
    }
}
