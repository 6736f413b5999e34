using System.IO;
using System.Text;
using SLTMain;
using SLTSearch;

namespace Midania.BusinessLogic
{
	/// <summary>
	/// Searches one transcript or one OCR document for a translated quick search phrase.
	/// The Finder then hands out the hits one by one from a start position (absolute line,
	/// character offset): zoom hits and the next-hit search of the transcript and OCR views.
	/// </summary>
	public class QuickSearch
	{
		/// <summary>
		/// Null until SearchTranscript or SearchOcr has run.
		/// </summary>
		private IExcerpter m_Finder;

		/// <summary>
		/// Constructor
		/// </summary>
		public QuickSearch()
		{
		}

		/// <summary>
		/// The hit finder of the last search
		/// </summary>
		public IExcerpter Finder
		{
			get
			{
				return m_Finder;
			}
		}

		/// <summary>
		/// Searches the text of a transcript of the case
		/// </summary>
		public void SearchTranscript(CaseInformation caseInfo, string transcriptId, string phrase)
		{
			SLTMain.TranscriptCollection transcripts = caseInfo.TranscriptCollection();
			transcripts.NumberOfTranscripts(caseInfo);
			SLTMain.Transcript transcript = transcripts.get_NamedItem(transcriptId);

			// Read as the transcript view reads it. Page breaks are no text: a form feed
			// line stays an (empty) line, so the absolute line numbers do not move.
			string text = File.ReadAllText(transcript.Path, Encoding.UTF8).Replace("\f", string.Empty);

			// Each search builds a new finder, so the hits and position of an earlier search are
			// dropped.
			m_Finder = new ExcerpterClass();
			m_Finder.SearchString = phrase;
			m_Finder.SetTextString(text);
		}

		/// <summary>
		/// Searches the text of an OCR document
		/// </summary>
		public void SearchOcr(CaseInformation caseInfo, VELRONOR.IOCRDocument ocrDocument, string phrase)
		{
			m_Finder = new ExcerpterClass();
			// The as cast yields null when the document's format is not a TextFormatSpec.
			m_Finder.TextFormat = ocrDocument.TextFormat as SLTSearch.TextFormatSpec;
			m_Finder.SearchString = phrase;
			m_Finder.SetTextString(ocrDocument.Text);
		}
	}
}
