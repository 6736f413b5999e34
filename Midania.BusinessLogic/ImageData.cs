/*
 * Per-image state kept as public fields: image information, identifiers, an open lock file stream,
 * page counts and buffers. The markup time starts at DateTime.MinValue and m_bNoMarkupFile starts
 * true.
 */
using System;
using System.IO;

namespace Midania.BusinessLogic
{
	public class ImageData
	{
		public IImageInformation	m_ImageInfo;

		public bool m_bIsSpecialImage;

		public string	m_DocumentID = string.Empty;
		public string	m_DatabaseID = string.Empty;
		public FileStream		m_LockFile;
		public int		m_TotalPages;
		public int		m_DPIY;

		public byte[]	m_ImageBuffer;
		public byte[]	m_MarkupBuffer;
		public DateTime m_MarkupLastWriteDateTime = DateTime.MinValue;
		public bool		m_bNoMarkupFile = true;
	}
}
