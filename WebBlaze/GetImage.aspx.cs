/*
 * Sends one page of a document image to a viewer as raw bytes, or, when markups=1 is in the query,
 * the annotation markups stored for that page. Page_Load reads the page number and gets the
 * session's Imaging object. For image requests it runs BurnInRedactionsIfNecessary, which loads
 * the page into the shared LEAD control from disk, from an HTTP source through a per-user file
 * cache, or from a placeholder TIFF when the page is blank, missing or unsupported. That method
 * applies markups according to the user's permissions and saves an image buffer and a markup
 * buffer into ImageData. A markups request writes back the markup buffer left by the latest image
 * request. Most annotation changes go through DoItToAllMarkups, which selects every object in the
 * control's container and applies one request code to each.
 */
using System;
using System.Globalization;
using System.IO;
using System.Collections;
using System.Collections.Specialized;
using System.Net;
using System.Xml;
using TalsaZa;
using Midania.BusinessLogic;

namespace Midania.Web.UI
{
	/// <summary>
	/// Page that streams image or markup bytes, or an XML error document, and then ends the
	/// response.
	/// </summary>
	public class GetImage : PageBase
	{
		#region Enumerators

		private enum BurnInMarkupsEnum
		{
			JustMarkups = 0,
			JustImage   = 1,
			Both		= 2
		}

		#endregion

		#region Constants

		/// <summary>
		/// Request codes read by the switch in DoItToAllMarkups; each one names an action applied
		/// to every selected annotation object.
		/// </summary>
		private const int	REQUEST_HIDEREDACTS     = 1;
		private const int	REQUEST_UNHIDEREDACTS   = 2;
		private const int	REQUEST_HIDEOTHERS      = 3;
		private const int	REQUEST_UNHIDEOTHERS    = 4;
		private const int	REQUEST_LOCKOTHERS      = 5;
		private const int	REQUEST_UNLOCKOTHERS    = 6;
		private const int	REQUEST_HIDEALL			= 7;
		private const int	REQUEST_HIDEALLBUTREDACTS = 8;
		private const int	REQUEST_REMOVESTAMPSANDLABELS = 9;

		/// <summary>
		/// Results of DoFileNameParse and FileNameParse: -1 for a bad brace pattern, 1 for a brace
		/// pattern, 0 for no pattern. FILE_CANITER and SCANDIR share the value 1, so the
		/// FILE_CANITER test in CountFiles also accepts a SCANDIR result.
		/// </summary>
		private const	int		FILE_BADFMT		=  -1;
		private const	int		FILE_CANITER	=	1;
		private const	int		FILE_NOITER		=	0;

		private const	int		SCANDIR			= 1;

		/// <summary>
		/// Direction argument for GetFirstDigit.
		/// </summary>
		private const	int		LEFT			= 0;
		private const	int		RIGHT			= 1;

		/// <summary>
		/// DoFileNameParse stops collecting digits once the index reaches this value. StampImage
		/// also adds this many units of width for each character of the stamp text.
		/// </summary>
		private const	int		NUMLEN			= 40;

		private const	bool	FULLTRACING		= true;

		/// <summary>
		/// Placed before the error XML that Page_Load writes when a request fails.
		/// </summary>
		private const string m_XmlHeader = "<?xml version=\"1.0\" ?>";

		/// <summary>
		/// Tag values placed on text annotations. RemoveStampsAndLabels destroys text objects
		/// tagged BATESPROD_AUTO or DOCLABEL_AUTO. PutStampOnImage uses BATESPROD_AUTO, and
		/// BurnInRedactionsIfNecessary passes DOCLABEL_AUTO to StampImage.
		/// </summary>
		private const int BATESPROD_AUTO = 5001;
		private const int BATESPROD_MANUAL = 5002;
		private const int DOCLABEL_AUTO = 5003;
		private const int DOCLABEL_MANUAL = 5004; 

		// annotation object types
		private const short	ANNTYPE_REDACT		= 13;
		/// <summary>
		/// Type used to create stamp objects. In the hide-all-but-redactions pass it is also the
		/// only other type, besides redactions, that can stay visible.
		/// </summary>
		private const short	ANNTYPE_TEXT		= 15;

		// annotation flags and modes
		private const short	ANNENUMERATE_FLAGS	= 14;
		/// <summary>
		/// Flags passed to every AnnSetVisible call in DoItToAllMarkups, and echoed in the error
		/// message when that call fails.
		/// </summary>
		private const short	ANNVISIBLE_FLAGS	= 10;
		private const short	ANNUSERMODE_REDACT	= 2;
		private const short	ANNSAVE_FORMAT		= 0;
		private const short	ANNSAVE_MODIFY		= 0;

		// file info flags
		private const int	GETFILEINFO_PAGECOUNT	= 1;

		// support lock checks
		private const short	SUPPORT_DOC		= 0;
		/// <summary>
		/// Feature IDs that AddSupportInfoToErrorMessage checks with IsSupportLocked.
		/// </summary>
		private const short	SUPPORT_GIF		= 1;
		private const short	SUPPORT_TIF		= 2;
		private const short	SUPPORT_PDF		= 21;

		// scale modes
		private const short	SCALEMODE_PIXEL	= 3;
		/// <summary>
		/// SetAnnFontPointSize switches between these two modes to work out pixels per inch when
		/// the bitmap reports no resolution.
		/// </summary>
		private const short	SCALEMODE_INCH	= 5;

		/// <summary>
		/// Set on the control before a bitonal page is saved as 8-bit TIFF-JPEG.
		/// </summary>
		private const short	BITONALSCALING_SCALETOGRAY = 2;

		// file formats
		private const short	FORMAT_TIF			= 3;
		/// <summary>
		/// Format codes. QualityFromFormat gives quality 2 to every code in this group and 125 to
		/// any other code.
		/// </summary>
		private const short	FORMAT_JPEG			= 10;
		private const short	FORMAT_TIF_JPEG		= 11;
		private const short	FORMAT_JPEG_411		= 21;
		private const short	FORMAT_JPEG_422		= 22;
		private const short	FORMAT_TIF_JPEG_411	= 23;
		private const short	FORMAT_TIF_JPEG_422	= 24;

		// returned when an image could not be read
		private const int	IMAGE_READFAILURE	= -32002;
		#endregion
        
		#region Member variables

		//---------------------------------------------------------
		// Member Variables
		//---------------------------------------------------------

		private	string			m_sImgFileName;
		/// <summary>
		/// Path actually handed to Load. For an HTTP source this is the local cache file, so later
		/// file-info calls read it instead of the URL.
		/// </summary>
		protected string		m_sRealImgFile;
		/// <summary>
		/// Zero-based page from the query string. It selects the source entry, the page inside a
		/// multi-page file, the markup data and the cache file name.
		/// </summary>
		protected int			m_nCurPage;
		/// <summary>
		/// Filled by DoFileNameParse: the text before the number, the first and last numbers of a
		/// range, and the text after it.
		/// </summary>
		private	string			m_sHead;
		private	string			m_sNum1;
		private	string			m_sNum2;
		private	string			m_sTail;
		/// <summary>
		/// Tags of redaction objects collected during a hide-all-but-redactions pass. A text object
		/// stays visible only if its tag is already in this list.
		/// </summary>
		private ArrayList       m_arrTag = new ArrayList();
		/// <summary>
		/// Number of file names one entry expands to, set by FileNameParse and read by CountFiles.
		/// </summary>
		private	int				m_nPagesThisEntry;
		/// <summary>
		/// The session's Imaging object, refreshed by GetImaging. Its ImageData carries the buffers
		/// and flags between requests.
		/// </summary>
		private Midania.BusinessLogic.Imaging			m_Imaging;
		/// <summary>
		/// Copied from m_Imaging.ImageInfo at the start of each loading method. It supplies source
		/// paths, page counts and markup data.
		/// </summary>
		private Midania.BusinessLogic.IImageInformation m_ImageInfo;
		private SLTMain.CaseInformation			m_CaseInfo;
		private System.Text.StringBuilder		m_IniFilePath;

		private string									m_ImagingIniFilePath;
		private string									m_RemoteIniFilePath;
		private Midania.BusinessLogic.IniFile         m_ImagingIniFile;
		private Midania.BusinessLogic.IniFile         m_RemoteIniFile;
		private bool									m_bDebugMode;
		/// <summary>
		/// Redaction count raised only by the enumerate handler and returned by
		/// GetNoOfRedactionMarkups. Nothing shown here resets it.
		/// </summary>
		private int										m_redactionMarkups;


		#endregion // Member variables

		#region Win32 function declarations


		/// <summary>
		/// Reads the vertical DPI of an annotation automation object from the native annotation
		/// library into the ref argument. Callers here ignore the int result.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ltann13n", EntryPoint = "L_AnnGetDpiY")]
		private static extern int L_AnnGetDpiY (int AutoContainer, ref double DPIY);

		#endregion // Win32 function declarations


		#region Functions

		//*************************************************************
		// Functions
		//*************************************************************
		private Midania.BusinessLogic.Imaging GetImaging()
		{
			// Returns the Imaging object stored in session under "Imaging", creating and storing
			// one on first use. Every helper reaches the LEAD control through this, so all
			// requests in a session share one control and one ImageData.
			m_Imaging = Session["Imaging"] as Midania.BusinessLogic.Imaging;

			if( m_Imaging == null )
			{
				m_Imaging = new Midania.BusinessLogic.Imaging(Session, Server, Trace);
				Session["Imaging"] = m_Imaging;
			}

			return m_Imaging;
		}

		// The image viewer asks for page "page" (0-based) of the image ImageView chose, then for its markups (markups=1).
		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				VerifySessionState();
				m_CaseInfo = Session["caseinfo"] as SLTMain.CaseInformation;
				// A missing page parameter means page 0. Parsing uses the invariant culture, and a
				// non-numeric value throws; the generic catch below turns that into error XML.
				m_nCurPage = int.Parse(GetQueryString("page", "0"), CultureInfo.InvariantCulture);
				GetImaging();
				// Only image requests rebuild the buffers. A markups request returns whatever the
				// latest image request in this session stored, so the viewer must ask for the
				// image first.
				bool markups = GetQueryString("markups", "0") == "1";
				if (!markups)
					BurnInRedactionsIfNecessary();
				Response.ContentType = "application/octet-stream";
				byte[] buffer = markups ? m_Imaging.ImageData.m_MarkupBuffer : m_Imaging.ImageData.m_ImageBuffer;
				// A null or empty buffer leaves the octet-stream response with an empty body.
				if (buffer != null && buffer.Length > 0)
					Response.BinaryWrite(buffer);
			}
			catch (System.Threading.ThreadAbortException)
			{
			}
			catch (Exception ex)
			{
				// The content type is switched so the client can parse the error document instead
				// of treating it as image bytes.
				Response.ContentType = "text/xml";
				Response.Write(m_XmlHeader + GenerateErrorXml(ex));
			}
			// Ends the response on every path, so nothing after the image bytes or the error XML
			// is sent.
			Response.End();
		}

		/// <summary>
		/// Counts objects of the redaction type into m_redactionMarkups. Handles of zero or less
		/// are ignored.
		/// </summary>
		private void m_Image_DLeadEvents_Event_AnnEnumerate(int aObject)
		{
			var ocx = GetImaging().LeadOcx;

			if (aObject > 0) {
				var nType = ocx.AnnGetType(aObject);

				if (nType == ANNTYPE_REDACT) {
					m_redactionMarkups = m_redactionMarkups + 1;
				}
			}
		}

		/// <summary>
		/// Chooses nofind.tif, or noimage.tif when nofind.tif is absent, reads that file's format
		/// and bit depth with GetFileInfo, and saves the control's current bitmap with those
		/// settings and a quality taken from QualityFromFormat.
		/// </summary>
		private byte[] LoadDefaultImage()
		{
			LEADClass ltCtl = GetImaging().LeadOcx;

			string image = Server.MapPath("images\\nofind.tif");

			if (!File.Exists(image)) 
			{
				image = Server.MapPath("images\\noimage.tif");
			}

			int retVal = ltCtl.GetFileInfo(image, 0, 0);
			if (retVal!=0) 
			{
				ThrowImageGetFileInfoError(retVal, image, 0, 0);
			}
			short format = ltCtl.InfoFormat; 
			short nBPP = ltCtl.InfoBits;
			short nQFactor = QualityFromFormat(format);
			object imageObj = ltCtl.SaveArray(format, nBPP, nQFactor);
			return imageObj as byte[];
		}

		/// <summary>
		/// Builds imagexml/Error/Message from the exception text. Setting InnerText escapes markup
		/// characters in the message.
		/// </summary>
		private string GenerateErrorXml(Exception ex)
		{
			string xml = "<imagexml></imagexml>";
			XmlDocument xDoc = new XmlDocument();
			xDoc.LoadXml(xml);

			XmlElement root = xDoc.DocumentElement;

			XmlElement errorElement = xDoc.CreateElement("Error");
			root.AppendChild(errorElement);
			XmlElement childElement = null;

			childElement = xDoc.CreateElement("Message");
			errorElement.AppendChild(childElement);
			childElement.InnerText = ex.Message;

			// The stack trace is added only in debug mode; otherwise the client gets just the
			// message.
			if (m_bDebugMode) 
			{
				childElement = xDoc.CreateElement("StackTrace");
				errorElement.AppendChild(childElement);
				childElement.InnerText = ex.StackTrace;
			}

			return xDoc.InnerXml;
		}

		/// <summary>
		/// The three WriteTrace overloads write only when debug mode and page tracing are both on,
		/// so trace calls cost nothing in normal runs.
		/// </summary>
		private void WriteTrace(string message)
		{
			if (m_bDebugMode && Trace.IsEnabled) 
			{
				Trace.Write(message);
			}
		}

		private void WriteTrace(string category, string message)
		{
			if (m_bDebugMode && Trace.IsEnabled) 
			{
				Trace.Write(category, message);
			}
		}

		private void WriteTrace(string category, string message, Exception errorInfo)
		{
			if (m_bDebugMode && Trace.IsEnabled) 
			{
				Trace.Write(category, message, errorInfo);
			}
		}

		/// <summary>
		/// Loads the markups of every page of the current document into the control one after
		/// another, enumerating each page, and returns m_redactionMarkups.
		/// </summary>
		private int GetNoOfRedactionMarkups()
		{
			var userName = m_CaseInfo.UserName;
			const string personalFolder = "personal_folders";
			int retVal = 0;
			int nLoadPage = 1;
			string sMSDataMarkup = string.Empty;
			m_sImgFileName = string.Empty;
			m_ImageInfo = m_Imaging.ImageInfo;

			var leadOcx = GetImaging().LeadOcx;
			if (m_ImageInfo != null)
			{
				m_sImgFileName = m_ImageInfo.GetImageSourceURL(0);
				if (File.Exists(m_sImgFileName))
				{
					// Works out how many pages to scan. It uses the info object's count; -1 falls
					// back to the file's own page count; a result of 1 falls back to
					// ImageData.m_TotalPages. Example: info reports -1 and the file holds 1 page,
					// so m_TotalPages from an earlier image request decides.
					nLoadPage = m_ImageInfo.GetNumPages();
					if (nLoadPage == -1)
					{
						nLoadPage = GetNumMultiPages(m_sImgFileName);
					}
					if (nLoadPage == 1)
					{
						nLoadPage = m_Imaging.ImageData.m_TotalPages;
					}

					// Only wait if this is a Document Repository
					if (Application["PersonalFolderColumn"].ToString() != personalFolder)
					{
						//use a "set" pattern to avoid crossover caused by simutaneously burnin (external viewer)
						bool nocrossover = false;
						// Outside personal folders, waits while Application["MarkupData"] holds
						// another user's name. It sleeps 10, 20, … 1000 ms, at most 100 times and
						// about 50.5 s in all, then goes on whether or not the name cleared.
						int totalwaited = 10;
						while (!nocrossover && totalwaited <= 1000)
						{
							if (Application["MarkupData"].ToString() == "" ||
								Application["MarkupData"].ToString() == m_CaseInfo.UserName)
							{
								nocrossover = true;
							}
							else
							{
								System.Threading.Thread.Sleep(totalwaited);
								totalwaited += 10;
							}

						}
					}

					// Each page with markup data is loaded with AnnLoadArray; a nonzero result
					// throws. AnnEnumerate then walks the loaded objects.
					for (int i = 0; i < nLoadPage; i++)
					{
						bool bMarkupExists = m_ImageInfo.GetMarkupExists(i);
						if (bMarkupExists)
						{
							sMSDataMarkup = m_ImageInfo.GetMarkupData(i);
							retVal = leadOcx.AnnLoadArray(sMSDataMarkup, sMSDataMarkup.Length, 0);
							if (retVal != 0)
							{
								ThrowImageAnnLoadArrayError(retVal, sMSDataMarkup, 0);
							}

							leadOcx.AnnEnumerate(leadOcx.AnnContainer, ANNENUMERATE_FLAGS, ""); // puts items on active container
						}
					}
				}

                // Writes this user's name into Application["MarkupData"]. The wait loop lets this
                // user through while the name is set, and makes other users wait.
                if (Application["PersonalFolderColumn"].ToString() != personalFolder)
                {
                    // Set flag to ensure new Markups are Out of Sync with other Markups that may be being rendered in the Full Screen WebViewer
                    Application["MarkupData"] = userName;
                }
			}

			return m_redactionMarkups;
        }

		/// <summary>
		/// Loads the requested page into the LEAD control and applies markups according to
		/// permissions. It then saves the page bytes into m_ImageBuffer and the markup bytes into
		/// m_MarkupBuffer. Load failures are answered with placeholder images; failures of the
		/// placeholder loads, annotation calls or saves throw.
		/// </summary>
		private bool BurnInRedactionsIfNecessary()
		{
			// Clear our image buffers
			m_Imaging.ImageData.m_ImageBuffer = null;
			// Clearing first means a failure part way through leaves no earlier page behind for a
			// following markups request.
			m_Imaging.ImageData.m_MarkupBuffer = null;

			int		retVal = 0;
			int		nLoadPage = 1;
			// Starting values only; the file-info step near the end replaces the format and bit
			// depth before saving.
			short	nBPP = 1;
			short	format = FORMAT_TIF;

			short	nQFactor = -1;
			string	sMSDataMarkup = string.Empty;
			bool	bMarkupExists = false;

			// Stored in ImageData. It is reset on each request and set whenever a placeholder
			// stands in for the page. When set, the markup step is skipped.
			IsSpecialImage = false;
			bool	bIsMultiPageFile = false;

			m_sImgFileName = string.Empty;
			m_ImageInfo = m_Imaging.ImageInfo;

			if (m_ImageInfo != null) 
			{
				m_sImgFileName = m_ImageInfo.GetImageSourceURL(0);

				if (File.Exists(m_sImgFileName)) 
				{
					// GetNumMultiPages throws when the file's info can't be read, so a corrupt
					// first entry fails the whole request here.
					int nTotalFilePages = GetNumMultiPages(m_sImgFileName);
					bIsMultiPageFile = (nTotalFilePages > 1);

					// In a single-page file each page is its own source entry. m_nCurPage picks
					// the entry, clamped to the last one. Example: 3 entries and m_nCurPage 5
					// picks entry 2; m_nCurPage 1 picks entry 1. A multi-page file keeps entry 0
					// and chooses the page through nSaveMultiPage.
					if (!bIsMultiPageFile) 
					{
						nLoadPage = m_ImageInfo.GetNumPages();
						if(nLoadPage == -1 && nTotalFilePages == 1)
						{
							nLoadPage = 1;
						}
						
						//multipage file case
						if (nLoadPage <= m_nCurPage)
						{
							m_sImgFileName = m_ImageInfo.GetImageSourceURL(nLoadPage - 1);
						}
						else
						{
							m_sImgFileName = m_ImageInfo.GetImageSourceURL(m_nCurPage);
							//special case for if this current page isn't an image and is 
							//actually our noimage
							if(m_sImgFileName.Equals("$$NOIMAGE$$"))
							{
								m_sImgFileName = Server.MapPath("images\\noimage.tif");
								IsSpecialImage = true;
							}
						}
					}
				}
			}

			// Page argument for Load. It is 1-based for a supported multi-page file (m_nCurPage 2
			// gives 3) and 0 otherwise.
			int nSaveMultiPage;
			if (File.Exists(m_sImgFileName)) 
			{
				// IsSupportedFileType runs first and returns false instead of throwing for an
				// unsupported format, so such files never reach IsMultiPageFile, which throws on
				// any file-info error.
				if (IsSupportedFileType(m_sImgFileName) && IsMultiPageFile(m_sImgFileName)) 
				{
					nSaveMultiPage = m_nCurPage + 1;
				} 
				else 
				{
					nSaveMultiPage = 0;
				}
			} 
			else 
			{
				nSaveMultiPage = 0;
			}

			var leadOcx = GetImaging().LeadOcx;
			// HTTP and HTTPS sources go through the local cache. LoadFileFromURL loads the file
			// itself and sets m_sRealImgFile.
			if(IsHTTP(m_sImgFileName))
			{
				retVal = LoadFileFromURL(m_sImgFileName);
			}
			else
			{

				// An empty name gets the noimage placeholder and a missing file gets nofind. Both
				// set IsSpecialImage so no markups are applied.
				if(m_sImgFileName.Length == 0)
				{
					m_sImgFileName = Server.MapPath("images\\noimage.tif");
					IsSpecialImage = true;
				}

				if(!File.Exists(m_sImgFileName))
				{
					m_sImgFileName = Server.MapPath("images\\nofind.tif");
					IsSpecialImage = true;

				}


				// The load result is not thrown here; the switch below replaces known failures
				// with placeholders.
				retVal = leadOcx.Load(m_sImgFileName, 0, nSaveMultiPage, 1);
				m_sRealImgFile = m_sImgFileName;

				// The noimage placeholder marks the total page count as -1. When the info object
				// reports 1 or -1 pages, the total is counted from the loaded file instead.
				if(m_sImgFileName.CompareTo(Server.MapPath("images\\noimage.tif")) == 0)
				{
					m_Imaging.ImageData.m_TotalPages = -1;
					IsSpecialImage = true;
				}
				else if (m_ImageInfo.GetNumPages() == 1 || m_ImageInfo.GetNumPages() == -1)
				{
					m_Imaging.ImageData.m_TotalPages = CountPages(m_sRealImgFile, true);
				}

			}

			// Known load failures swap in a placeholder and reload it: an unsupported format gets
			// unsupported.tif, a missing file gets nofind.tif, and noimage.tif stands in for
			// either when absent. Failing to load the placeholder throws. Other codes fall through
			// unchanged.
			switch(retVal)
			{
				case(0):
				{
					// no error
					break;
				}

				case(LeadToolsConstants.ERROR_FILE_FORMAT):
				{	// Unsupported file type

					IsSpecialImage = true;

					//Ugly workaround for file types that we can't support
					string unSupported = string.Empty;
					unSupported = Server.MapPath("images\\unsupported.tif");
					if(!File.Exists(unSupported))
					{
						unSupported = Server.MapPath("images\\noimage.tif");
					}

					m_sImgFileName = unSupported;
					retVal = leadOcx.Load(m_sImgFileName, 0, nSaveMultiPage, 1);
					if (retVal!=0)
					{
						ThrowImageLoadError(retVal, m_sImgFileName, 0, nSaveMultiPage, 1);
					}
					break;
				}

				case(LeadToolsConstants.ERROR_FILENOTFOUND):
				{	// Unable to find file
					IsSpecialImage = true;

					string nofindImg = string.Empty;
					FileInfo fi = new FileInfo(m_sRealImgFile);

					//Ugly workaround for file not found
					string imgName = fi.Name;
					nofindImg = Server.MapPath("images\\nofind.tif");
					if(!File.Exists(nofindImg))
					{
						nofindImg = Server.MapPath("images\\noimage.tif");
					}

					m_sImgFileName = nofindImg;
					retVal = leadOcx.Load(m_sImgFileName, 0, nSaveMultiPage, 1);
					if (retVal!=0)
					{
						ThrowImageLoadError(retVal, m_sImgFileName, 0, nSaveMultiPage, 1);
					}

					break;

				}
				default:
				{

					break;
				}

			}

			// The cache or download failure code from LoadFileFromURL is answered with the noimage
			// placeholder in the same way.
			if(retVal == IMAGE_READFAILURE )
			{   // ugly error processing for image not found
				IsSpecialImage = true;

				string noimg = string.Empty;
				noimg = Server.MapPath("images\\noimage.tif");

				m_sImgFileName = noimg;
				retVal = leadOcx.Load(m_sImgFileName, 0, nSaveMultiPage, 1);
				if (retVal!=0)
				{
					ThrowImageLoadError(retVal, m_sImgFileName, 0, nSaveMultiPage, 1);
				}
			}
			// end ugly

			// check the markup stuff
			bool aReceivedMarkups = false;
			// Markups belong only to real pages; placeholder images keep their plain pixels.
			if (!IsSpecialImage)
			{
				// Load all markups
				bMarkupExists = m_ImageInfo.GetMarkupExists(m_nCurPage);
				sMSDataMarkup = m_ImageInfo.GetMarkupData(m_nCurPage);

				var imageLabelInformation = m_ImageInfo.GetImageLabelInformation();

				// Redaction user mode is set before markups are loaded.
				leadOcx.AnnUserMode = ANNUSERMODE_REDACT;
				// Load up the markups if there are any, then adjust or delete Redactions as needed
				if (bMarkupExists) 
				{
					// Markups are loaded on top of the page bitmap; a nonzero result throws.
					retVal = leadOcx.AnnLoadArray(sMSDataMarkup, sMSDataMarkup.Length, 0);
					if (retVal != 0) 
					{
						ThrowImageAnnLoadArrayError(retVal, sMSDataMarkup, 0);
					}

					CountRedactionMarkups();

					leadOcx.AnnUserMode = ANNUSERMODE_REDACT;

					SetDPIY();

					// Choice by permission. Without VIEWUNREDACTED and without ANNOTATIONS,
					// everything but redactions is hidden. With ANNOTATIONS, all markups stay
					// visible and a document label stamp is added if the label info asks for one.
					// Otherwise (VIEWUNREDACTED without ANNOTATIONS) all markups are hidden.
					if (UserNeedsRedactionsBurntIn() && !UserNeedsMarkupsBurntIn()) 
					{
						HideAllButRedactions();
					} 
					else if(UserNeedsMarkupsBurntIn())
					{
						if (imageLabelInformation.bLabelImage) 
						{
							StampImage(imageLabelInformation.LabelText, imageLabelInformation.eLabelLocation, -1, -1, DOCLABEL_AUTO);
						}
					}
					else	  
					{
						HideAll();
					}

					// Draws the still-visible annotations into the bitmap, so the saved image
					// carries them as pixels.
					retVal = leadOcx.AnnRealize(false);
					if (retVal != 0)
					{
						ThrowImageAnnRealizeError(retVal, false);
					}

                    // Runs after realize, so automatic Bates and label stamps are already in the
                    // pixels and are dropped from the markup data saved below.
                    RemoveStampsAndLabels();

					CountMarkups();

				} 
				else 
				{ //no markups exist
					// With no stored markups, a label stamp may still be created and drawn in when
					// the user has ANNOTATIONS.
					SetDPIY();

					if (UserNeedsMarkupsBurntIn())
					{
						if (imageLabelInformation.bLabelImage) 
						{
							StampImage(imageLabelInformation.LabelText, imageLabelInformation.eLabelLocation, -1, -1, DOCLABEL_AUTO);
						}
					}

					retVal = leadOcx.AnnRealize(false);
					if (retVal != 0)
					{
						ThrowImageAnnRealizeError(retVal, false);
					}

					// Stored as m_bNoMarkupFile below; it is true only for a real page that had no
					// markup data.
					aReceivedMarkups = true;
				}
			}


			// Get info about the data we will be saving
			string sInfoFile = IsHTTP(m_sImgFileName) ? m_sRealImgFile : m_sImgFileName;
			retVal = leadOcx.GetFileInfo(sInfoFile, 0, 0);
			if(retVal!=0)
			{
				ThrowImageGetFileInfoError(retVal, sInfoFile, 0, 0);
			}
			format = leadOcx.InfoFormat;
			nBPP = leadOcx.InfoBits;

			// Format 0 is saved as TIFF. The listed formats are re-encoded by color count: two
			// colors or fewer become 8-bit grayscale-scaled TIFF-JPEG, and more colors become
			// 24-bit JPEG. Any other format keeps its own code and bit depth.
			switch(format)
			{
				case 0:
				{
					format = FORMAT_TIF;
					break;
				}
				case 2:
				case 6:
				case 9:
				case 84:
				case 146:
				case 147:
				case 148:
				case 149:
				case 150:
				case 151:
				case 152:
				case 170:
				{
					// just want to verify that b&W are b&w, and color is color
					int nColorCount = leadOcx.GetColorCount ();
					if (nColorCount <= 2)
					{
						nBPP = 8;
						format = FORMAT_TIF_JPEG;
						leadOcx.BitonalScaling = BITONALSCALING_SCALETOGRAY;
					} else
					{
						nBPP = 24;
						format = FORMAT_JPEG;
					}
					break;
				}

			}

			// Quality 2 for the JPEG kinds, 125 for the rest.
			nQFactor = QualityFromFormat(format);
			object imageObj = leadOcx.SaveArray(format, nBPP, nQFactor);
			m_Imaging.ImageData.m_ImageBuffer = imageObj as byte[];

			// A failed save yields null, which is turned into an exception naming the image,
			// format, bit depth and quality.
			if (m_Imaging.ImageData.m_ImageBuffer == null)
			{
				ThrowImageSaveArrayError(m_sImgFileName, format, nBPP, nQFactor); 
			}

			// The markup buffer is saved from the container only when the page had markups.
			// Anything hidden or destroyed above is reflected in that buffer.
			if (bMarkupExists) 
			{
				object objMarkupData = null;
				retVal = leadOcx.AnnSaveArray(ref objMarkupData, ANNSAVE_FORMAT, false, ANNSAVE_MODIFY, 0);
				if (retVal != 0)
				{
					ThrowImageAnnSaveArrayError(retVal, sMSDataMarkup, ANNSAVE_FORMAT, false, ANNSAVE_MODIFY, 0);
				}

				m_Imaging.ImageData.m_MarkupBuffer = objMarkupData as byte[];
			} 
			else 
			{
				m_Imaging.ImageData.m_MarkupBuffer = null;
			}

			m_Imaging.ImageData.m_bNoMarkupFile = aReceivedMarkups;

			// True when the last annotation or load call returned 0. Page_Load ignores the result.
			return (retVal == 0);
		}

		/// <summary>
		/// Kept in ImageData rather than in a field, so the flag survives into later requests in
		/// the session.
		/// </summary>
		private bool IsSpecialImage 
		{
			get 
			{ 
				return m_Imaging.ImageData.m_bIsSpecialImage;
			}
			set 
			{
				m_Imaging.ImageData.m_bIsSpecialImage = value;
			}
		}

		// Unable to lock annotation
		private void ThrowImageAnnLockError(int nRet, bool bSelected)
		{
			string msg = string.Empty;

            CultureInfo enUS = CultureFormatProvider.Instance().Culture;
			if (m_bDebugMode)
			{
                msg = string.Format(enUS, "Image AnnLock failed with error code: {0}. Selected: {1}.", nRet, bSelected);
                msg = AddSupportInfoToErrorMessage(msg);
			}
			else
			{
                msg = string.Format(enUS, "Image AnnLock failed with error code: {0}.", nRet);
			}
			throw new System.Exception(msg);
		}


		private void ThrowImageAnnUnlockError(int nRet)
		{
			string msg = string.Empty;

            CultureInfo enUS = CultureFormatProvider.Instance().Culture;
			if (m_bDebugMode)
			{
                msg = string.Format(enUS, "Image AnnUnlock failed with error code: {0}.", nRet);
                msg = AddSupportInfoToErrorMessage(msg);
			}
			else
			{
                msg = string.Format(enUS, "Image AnnUnlock failed with error code: {0}.", nRet);
			}
			throw new System.Exception(msg);
		}

		// Unable to set annotation visibility
		private void ThrowImageAnnSetVisibleError(int nRet, bool bVisible, short iFlags, string pszUserList)
		{
			// Enum.GetName returns null for a value the enum doesn't name, so the number is shown
			// instead.
			string buf = Enum.GetName( typeof( AnnEnumerateConstants ), iFlags);
			string msg = string.Empty;

            CultureInfo enUS = CultureFormatProvider.Instance().Culture;
			if (m_bDebugMode)
			{
				if (buf == null)
				{
					buf = iFlags.ToString(enUS);
				}
 
                msg = string.Format(enUS, "Image AnnSetVisible failed with error code: {0}. Visible: {1}; Flags: {2}; UserList: {3}.", nRet, bVisible, buf, pszUserList);
                msg = AddSupportInfoToErrorMessage(msg);
			}
			else
			{
                msg = string.Format(enUS, "Image AnnSetVisible failed with error code: {0}.", nRet);
			}
			throw new System.Exception( msg );
		}


		// Unable to finalize operations on annotation
		private void ThrowImageAnnRealizeError(int nRet, bool bRedactOnly)
		{
			string msg = string.Empty;

            CultureInfo enUS = CultureFormatProvider.Instance().Culture;
			if (m_bDebugMode)
			{
                msg = string.Format(enUS, "Image AnnRealize failed with error code: {0}. RedactOnly: {1}.", nRet, bRedactOnly);
                msg = AddSupportInfoToErrorMessage(msg);
			}
			else
			{
                msg = string.Format(enUS, "Image AnnRealize failed with error code: {0}.", nRet);
			}
			throw new System.Exception( msg );
		}


		// Unable to destroy annotation
		private void ThrowImageAnnDestroyError(int nRet, short  iFlags)
		{
			string msg = string.Empty;

            CultureInfo enUS = CultureFormatProvider.Instance().Culture;
			if (m_bDebugMode)
			{
                msg = string.Format(enUS, "Image AnnDestroy failed with error code: {0}. Flags: {1}.", nRet, iFlags);
                msg = AddSupportInfoToErrorMessage(msg);
			}
			else
			{
                msg = string.Format(enUS, "Image AnnDesctroy failed with error code: {0}.", nRet);
			}
			throw new System.Exception( msg );
		}

		// Unable to load markup data into annotation container
		private void ThrowImageAnnLoadArrayError(int nRet, string markupData, short nPage)
		{
			string msg = string.Empty;

            CultureInfo enUS = CultureFormatProvider.Instance().Culture;
			if (m_bDebugMode)
			{
                msg = string.Format(enUS, "Image AnnLoadArray failed with error code: {0}. Page: {1}.\n{2}", nRet, nPage, markupData);
                msg = AddSupportInfoToErrorMessage(msg);
			}
			else
			{
                msg = string.Format(enUS, "Image AnnLoadArray failed with error code: {0}.", nRet);
			}
			throw new System.Exception( msg );
		}

		// Unable to save the content of the active annotation container in a new buffer.
		private void ThrowImageAnnSaveArrayError(int nRet, string markupFilePath, short iFormat, bool bSelected, short iModify, int iSavePage)
		{
			// Only the name part of the given string appears in the message.
			FileInfo fi = new FileInfo(markupFilePath);
			string msg = string.Empty;

            CultureInfo enUS = CultureFormatProvider.Instance().Culture;
			if (m_bDebugMode)
			{
				string buf = Enum.GetName( typeof( AnnFormatConstants ), iFormat );
				if (buf == null)
				{
					buf = iFormat.ToString(enUS);
				}
				string buf1 = Enum.GetName( typeof( SaveModifyConstants ), iModify );
				if (buf1==null)
				{
					buf1 = iModify.ToString(enUS);
				}
                msg = string.Format(enUS, "Image ({0}) AnnSaveArray failed with error code: {1}. Format: {2}; Selected: {3}; Modify: {4}; SavePage: {5}.", fi.Name, nRet, buf, bSelected, buf1, iSavePage);
                msg = AddSupportInfoToErrorMessage(msg);
			}
			else
			{
                msg = string.Format(enUS, "Image ({0}) AnnSaveArray failed with error code: {1}.", fi.Name, nRet);
			}
			throw new System.Exception( msg );
		}

		// Unable to get image information - check existence, access, and file attributes.
		private void ThrowImageGetFileInfoError(int nRet, string imageFilePath, int page, int flags)
		{
			FileInfo fi = new FileInfo (imageFilePath);
			string msg = string.Empty;

            CultureInfo enUS = CultureFormatProvider.Instance().Culture;
			if (m_bDebugMode)
			{
				string buf = Enum.GetName( typeof(GetFileInfoFlags), flags );
				if (buf == null)
				{
					buf = flags.ToString(enUS);
				}
                msg = string.Format(enUS, "Image ({0}) GetFileInfo failed with error code: {1}. Page: {2}; Flags: {3}.", fi.Name, nRet, page, buf);
                msg = AddSupportInfoToErrorMessage(msg);
			}
			else
			{
                msg = string.Format(enUS, "Image ({0}) GetFileInfo failed with error code: {1}.", fi.Name, nRet);
			}
			throw new System.Exception( msg );
		}
		// Unable to save image
		private void ThrowImageSaveArrayError(string imageFilePath, int iFormat, int iBPP, int iQuality)
		{
			FileInfo fi = new FileInfo (imageFilePath);
			string msg = string.Empty;

            CultureInfo enUS = CultureFormatProvider.Instance().Culture;
			if (m_bDebugMode)
			{
				string buf = Enum.GetName( typeof(FileConstants), iFormat );
				string buf1 = Enum.GetName( typeof(QFactorConstants), iQuality );
				if (buf==null)
				{
					buf = iFormat.ToString(enUS);
				}
				if (buf1==null)
				{
					buf1 = iQuality.ToString(enUS);
				}
                msg = string.Format(enUS, "Image ({0}) SaveArray failed. Format: {1}; BPP: {2}; Quality: {3}", fi.Name, buf, iBPP, buf1);
                msg = AddSupportInfoToErrorMessage(msg);
			}
			else
			{
                msg = string.Format(enUS, "Image ({0}) SaveArray failed.", fi.Name);
			}
			throw new System.Exception( msg );
		}

		// Unable to load image - check format support and file attributes
		private void ThrowImageLoadError(int nRet, string imageFilePath, short iBPP, int nPage, int nPages)
		{
			FileInfo fi = new FileInfo (imageFilePath);
			string msg = string.Empty;
            
            CultureInfo enUS = CultureFormatProvider.Instance().Culture;
			if (m_bDebugMode)
			{
                msg = string.Format(enUS, "Image ({0}) Load failed with error code: {1}. BPP: {2}; Page: {3}; Pages: {4}.", fi.Name, nRet, iBPP, nPage, nPages);
                msg = AddSupportInfoToErrorMessage(msg);
			}
			else
			{
                msg = string.Format(enUS, "Image ({0}) Load failed with error code: {1}.", fi.Name, nRet);
			}
			throw new System.Exception( msg );
		}

		/// <summary>
		/// Appends the IsSupportLocked result for the document, GIF, TIFF and PDF features to a
		/// debug error message.
		/// </summary>
		private string AddSupportInfoToErrorMessage(string errMsg)
		{
            CultureInfo enUS = CultureFormatProvider.Instance().Culture;
			LEADClass ltCtl = GetImaging().LeadOcx;

			bool SupDoc = ltCtl.IsSupportLocked(SUPPORT_DOC);
			bool SupGif = ltCtl.IsSupportLocked(SUPPORT_GIF);
			bool SupTif = ltCtl.IsSupportLocked(SUPPORT_TIF);
			bool SupPdf = ltCtl.IsSupportLocked(SUPPORT_PDF);

            string msgSupIsLocked = string.Format(enUS, "{0}\nSupport Locked: Doc: {1}; Gif {2}; Tif {3}; Pdf {4}", errMsg, SupDoc, SupGif, SupTif, SupPdf);
			return msgSupIsLocked;
		}

		/// <summary>
		/// This function determines the number of pages in a multipage
		/// file.
		/// </summary>
		/// <param name="sImgFile">Path to a multipage file</param>
		/// <returns>number of pages in multipage file</returns>
		private int GetNumMultiPages(string sImgFile)
		{
			// With the page-count flag, GetFileInfo fills InfoTotalPages. Any nonzero result
			// throws.
			LEADClass ltCtl = GetImaging().LeadOcx;
			int retVal = ltCtl.GetFileInfo(sImgFile, 0, GETFILEINFO_PAGECOUNT); 
			if (retVal!=0) 
			{
				ThrowImageGetFileInfoError(retVal, sImgFile, 0, GETFILEINFO_PAGECOUNT);
			}

			return ltCtl.InfoTotalPages;
		}

		/// <summary>
		/// This function determines if a file is a multi-page one.
		/// Used to determine if we should try to get an embedded markup or not
		/// </summary>
		private bool IsMultiPageFile(string sImgFile)
		{
			int nPages = 0;

			LEADClass ltCtl = GetImaging().LeadOcx;

			// Reads the file's info with page argument 1. An error throws, so nPages is always
			// read from the control when this returns. A file counts as multi-page only with more
			// than one page.
			int retVal = ltCtl.GetFileInfo(sImgFile, 1, 
				GETFILEINFO_PAGECOUNT);
			if (retVal!=0) 
			{
				ThrowImageGetFileInfoError(retVal, sImgFile, 1, GETFILEINFO_PAGECOUNT);
			}

			if(retVal == 0)
			{
				nPages = ltCtl.InfoTotalPages;
			}

			int iFormat = ltCtl.InfoFormat;

			return (nPages > 1);
		}

		/// <summary>
		/// This function determines if the file is of a supported type.
		/// </summary>
		private bool IsSupportedFileType(string sImgFile)
		{
			// Returns true only when GetFileInfo succeeds. An unsupported format returns false
			// without throwing, and any other error throws.
			LEADClass ltCtl = GetImaging().LeadOcx;

			int retVal = ltCtl.GetFileInfo(sImgFile, 0, GETFILEINFO_PAGECOUNT);

			switch(retVal)
			{
				case(0):
				{
					// no error
					break;
				}
				case(LeadToolsConstants.ERROR_FILE_FORMAT):
				{	// Unsupported file type
					break;
				}
				default:
				{
					ThrowImageGetFileInfoError(retVal, sImgFile, 0, 1);
					break;
				}
			}

			return (retVal==0);
		}

		/// <summary>
		/// Example: FORMAT_TIF_JPEG gives 2, and FORMAT_TIF gives 125.
		/// </summary>
		private short	QualityFromFormat(short iFormat)
		{
			short nQFactor = 2;

			switch(iFormat)
			{

				case(FORMAT_JPEG):
					case(FORMAT_TIF_JPEG):
					case(FORMAT_JPEG_411):
					case(FORMAT_JPEG_422):
					case(FORMAT_TIF_JPEG_411):
					case(FORMAT_TIF_JPEG_422):
					{
						nQFactor = 2;
					}
					break;

				default:
				{
					nQFactor = 125;
					break;
				}
			}

			return nQFactor;

		}

		/// <summary>
		/// True unless the user holds VIEWUNREDACTED.
		/// </summary>
		private bool UserNeedsRedactionsBurntIn()
		{
			// get the REDACTIONS permission
			SLTMain.Permissions  objPermissions = m_CaseInfo.Permissions();
                        
			bool NotBurnIn = false;

			if (objPermissions.HasRight(SLTMain.RemotePermissionEnum.VIEWUNREDACTED))
			{
				NotBurnIn = true;
			}
			else
			{
				NotBurnIn = false;
			}
            
			return !NotBurnIn;
		}

		/// <summary>
		/// These three checks read the rights to view, update and delete other users' notes.
		/// </summary>
		private bool UserCanViewOthersMarkups()
		{
			// get permission right
			SLTMain.Permissions  objPermissions=m_CaseInfo.Permissions();

			return objPermissions.HasRight(SLTMain.RemotePermissionEnum.VIEW_ALL_NOTES);          
		}

		private bool UserCanEditOthersMarkups()
		{
			// get permission right
			SLTMain.Permissions  objPermissions=m_CaseInfo.Permissions();

			return objPermissions.HasRight(SLTMain.RemotePermissionEnum.UPDATE_ALL_NOTES);          
		}

		private bool UserCanDeleteOthersMarkups()
		{
			// get permission right
			SLTMain.Permissions  objPermissions=m_CaseInfo.Permissions();

			return objPermissions.HasRight(SLTMain.RemotePermissionEnum.DELETE_ALL_NOTES);          
		}

		/// <summary>
		/// True when the user holds the ANNOTATIONS right, false otherwise.
		/// </summary>
		private bool UserNeedsMarkupsBurntIn()
		{
			// get the ANNOTATIONS permission
			SLTMain.Permissions  objPermissions = m_CaseInfo.Permissions();

			bool NotBurnIn = false;

			if (objPermissions.HasRight(SLTMain.RemotePermissionEnum.ANNOTATIONS))
			{
				NotBurnIn = false;
			}
			else
			{
				NotBurnIn = true;
			}
            
			return !NotBurnIn;
		}

		/// <summary>
		/// For a user with VIEWUNREDACTED whose page has markups, loads the noimage placeholder as
		/// a base bitmap and records the markup write time. It then loads the markups, hides
		/// others' objects without VIEW_ALL_NOTES, and locks others' objects when either the update
		/// or the delete right is missing. The result is saved into m_MarkupBuffer; in every other
		/// case the buffer stays null.
		/// </summary>
		private bool BinaryWriteMarkups(bool bMarkupExists, string sMarkupData)
		{
			m_Imaging.ImageData.m_MarkupBuffer = null;

			LEADClass ltCtl = GetImaging().LeadOcx;

			bool isNotBurntIn = (!UserNeedsRedactionsBurntIn());
			bool viewOthers = UserCanViewOthersMarkups();
			bool editOthers = UserCanEditOthersMarkups();
			bool deleteOthers = UserCanDeleteOthersMarkups();

			int retVal = 0;
			bool bMarkupsWereLoaded = false;

			if (isNotBurntIn)
			{
				if (bMarkupExists) 
				{
					bMarkupsWereLoaded = true;
					string sImgFile = Server.MapPath("images\\noimage.tif");
					retVal = ltCtl.Load(sImgFile, 0, 0, 1);
					if (retVal!=0) 
					{
						ThrowImageLoadError(retVal, sImgFile, 0, 0, 1);
					}
					SetModTimeVar();
					retVal = ltCtl.AnnLoadArray(sMarkupData, sMarkupData.Length, 0);
					if (retVal != 0) 
					{
						ThrowImageAnnLoadArrayError(retVal, sMarkupData, 0);
					}

					object objMarkupData = null;
					if (!viewOthers)
					{
						HideAllOthersMarkups();
					}

					if (!editOthers || ! deleteOthers)
					{
						LockAllOthersMarkups();
					}

					// Every earlier nonzero result has already thrown, so this block always runs
					// when reached.
					if (retVal == 0)
					{
						retVal = ltCtl.AnnSaveArray(ref objMarkupData, 
							ANNSAVE_FORMAT, 
							false, 
							ANNSAVE_MODIFY,
							0);

						if (retVal != 0)
						{
							ThrowImageAnnSaveArrayError(retVal, sMarkupData, ANNSAVE_FORMAT, false, ANNSAVE_MODIFY, 0);
						}
                    
						m_Imaging.ImageData.m_MarkupBuffer = objMarkupData as byte[];			
					}


                }
            }
			//if we failed or had no markups and we had an image file name from which to read
			if (!bMarkupsWereLoaded) 
			{
				try
				{
					if (m_Imaging.ImageData.m_MarkupBuffer != null) 
					{
						Array.Clear(m_Imaging.ImageData.m_MarkupBuffer, 0, m_Imaging.ImageData.m_MarkupBuffer.GetLength(0));
					}
					//else no markups already (AND no markup file)
				}
				catch (Exception ex)
				{
					string myException = ex.Message;
				}
			}
			return (retVal==0);
		}

		/// <summary>
		/// These wrappers each run one request code through DoItToAllMarkups over the whole
		/// container.
		/// </summary>
		private void HideAll()
		{
			DoItToAllMarkups (REQUEST_HIDEALL);
		}

		private void HideAllButRedactions()
		{
			DoItToAllMarkups (REQUEST_HIDEALLBUTREDACTS);
		}

		private void HideAllOthersMarkups()
		{
			DoItToAllMarkups (REQUEST_HIDEOTHERS);
		}

		private void LockAllOthersMarkups()
		{
			DoItToAllMarkups (REQUEST_LOCKOTHERS);
		}

		private void RemoveStampsAndLabels()
		{
			DoItToAllMarkups (REQUEST_REMOVESTAMPSANDLABELS);
		}

		/// <summary>
		/// Selects the objects of the active container, so AnnGetSelectList can hand back every
		/// object handle.
		/// </summary>
		private bool SelectAllMarkups()
		{
			LEADClass ltCtl = GetImaging().LeadOcx;
			int IContainer = ltCtl.AnnContainer;
			int nRetVal;
        
			nRetVal = ltCtl.AnnSetSelected(IContainer, true, false);
			return (nRetVal==0);
		}

		private bool DeSelectAllMarkups()
		{
			LEADClass ltCtl = GetImaging().LeadOcx;
			int IContainer = ltCtl.AnnContainer;
			int nRetVal;

        
			nRetVal = ltCtl.AnnSetSelected(IContainer, false, true);
			return (nRetVal==0);
		}

		/// <summary>
		/// Selects everything and counts the selected objects of the redaction type. The selection
		/// is left in place.
		/// </summary>
		private int CountRedactionMarkups()
		{
			int[] aSelectList;
	
			short nSelectCount = 0;
			SelectAllMarkups();

			LEADClass ltCtl = GetImaging().LeadOcx;
			nSelectCount = ltCtl.AnnGetSelectCount();

			if (nSelectCount == 0)
				return 0;

			aSelectList = ltCtl.AnnGetSelectList() as int[];
	
			int nObj = 0;
			int nRedacts = 0;

			for (nObj = 0; nObj < nSelectCount; nObj++)
			{
				int nType = ltCtl.AnnGetType(aSelectList[nObj]);
				if (nType == ANNTYPE_REDACT)
				{
					nRedacts++;
				}

			}

			return nRedacts;
		}

		/// <summary>
		/// Selects everything and returns the number of selected objects of every type.
		/// </summary>
		private int CountMarkups()
		{
			int[] aSelectList;
	
			short nSelectCount = 0;
			SelectAllMarkups();

			LEADClass ltCtl = GetImaging().LeadOcx;
			nSelectCount = ltCtl.AnnGetSelectCount();

			if (nSelectCount == 0)
				return 0;

			aSelectList = ltCtl.AnnGetSelectList() as int[];
	
			int nObj = 0;
			int nRedacts = 0;

			for (nObj = 0; nObj < nSelectCount; nObj++)
			{
				int nType = ltCtl.AnnGetType(aSelectList[nObj]);
				if (nType == ANNTYPE_REDACT)
				{
					nRedacts++;
				}


			}

			return nSelectCount;
		}

		/// <summary>
		/// Selects every object, walks the selection list and applies one request to each, then
		/// clears the selection. Returns false, with nothing done, when nothing is selected. Any
		/// failed annotation call throws from inside the loop.
		/// </summary>
		private bool DoItToAllMarkups (int nRequest)
		{
            CultureInfo enUS = CultureFormatProvider.Instance().Culture;
			int[]           aSelectList;

			short           nSelectCount = 0;
			string			sAuthor = string.Empty;

			bool			isRedaction = false;
			bool            bIsStampOrLabel = false;
		
			int             ret = 0;

			SelectAllMarkups();

			LEADClass ltCtl = GetImaging().LeadOcx;
			nSelectCount = ltCtl.AnnGetSelectCount();

			if (nSelectCount == 0)
				return false;

			aSelectList = ltCtl.AnnGetSelectList() as int[];

			int nObj = 0;

			for (nObj = 0; nObj < nSelectCount; nObj++)
			{
				// A continue inside this switch skips to the next object. The author checks
				// compare names case-insensitively with the configured culture, so the user's own
				// markups are never hidden, shown, locked or unlocked by the OTHERS requests.
				switch (nRequest)
				{
					case (REQUEST_HIDEREDACTS):
					{
						ret = ltCtl.AnnSetVisible(aSelectList[nObj], false, ANNVISIBLE_FLAGS, string.Empty);
						if (ret != 0)
						{
							ThrowImageAnnSetVisibleError(ret, false, ANNVISIBLE_FLAGS, string.Empty);
						}
						break;
					}
					case (REQUEST_UNHIDEREDACTS):
					{
						ret = ltCtl.AnnSetVisible(aSelectList[nObj], true, ANNVISIBLE_FLAGS, string.Empty);
                        
						if (ret != 0)
						{
							ThrowImageAnnSetVisibleError(ret, true, ANNVISIBLE_FLAGS, string.Empty);
						}
						break;
					}
					case (REQUEST_HIDEOTHERS):
					{
						sAuthor = ltCtl.AnnGetName(aSelectList[nObj], ref isRedaction);
						WriteTrace("DebugMsg", "Comparing " + sAuthor + " to " + m_CaseInfo.UserName);
						if (sAuthor.ToUpper( enUS )==m_CaseInfo.UserName.ToUpper( enUS ))
						{
							continue;
						}
						WriteTrace("DebugMsg", "Setting the object invisible");
						ret = ltCtl.AnnSetVisible(aSelectList[nObj], false, ANNVISIBLE_FLAGS, string.Empty);
						if (ret != 0)
						{
							ThrowImageAnnSetVisibleError(ret, false, ANNVISIBLE_FLAGS, string.Empty);
						}
						break;

					}
					case (REQUEST_UNHIDEOTHERS):
					{
						// get the author value to make sure it is not THIS user, if it is do the
						// safe thing and ignore the request
						sAuthor = ltCtl.AnnGetName(aSelectList[nObj], ref isRedaction);
						if (sAuthor.ToUpper( enUS )==m_CaseInfo.UserName.ToUpper( enUS ))
						{
							continue;
						}
						ret = ltCtl.AnnSetVisible(aSelectList[nObj], true, ANNVISIBLE_FLAGS, string.Empty);

						if (ret != 0)
						{
							ThrowImageAnnSetVisibleError(ret, true, ANNVISIBLE_FLAGS, string.Empty);
						}

						break;
					}
					case (REQUEST_LOCKOTHERS):
					{
						// get the author value to make sure it is not THIS user, if it is do the
						// safe thing and ignore the request
						int annType = ltCtl.AnnGetType(aSelectList[nObj]);
						// Objects whose type reads 0 are skipped by the lock, unlock, hide-all,
						// hide-all-but-redactions and remove passes.
						if (annType == 0)
						{
							// continue and don't do anything in these cases;
							continue;
						}

						sAuthor = ltCtl.AnnGetName(aSelectList[nObj], ref isRedaction);
						if (sAuthor.ToUpper( enUS )==m_CaseInfo.UserName.ToUpper( enUS ))
						{
							continue;
						}

						ret = ltCtl.AnnLock (aSelectList[nObj], "Orion", false);
						if (ret != 0)
						{
							ThrowImageAnnLockError(ret, false);
						}
						WriteTrace("DebugMsg", "Locking this markup");
						break;
					}
					case (REQUEST_UNLOCKOTHERS):
					{
						// get the author value to make sure it is not THIS user, if it is do the
						// safe thing and ignore the request
						int annType = ltCtl.AnnGetType(aSelectList[nObj]);
						if (annType == 0)
						{
							// continue and don't do anything in these cases;
							continue;
						}

						sAuthor = ltCtl.AnnGetName(aSelectList[nObj], ref isRedaction);
						if (sAuthor.ToUpper( enUS )==m_CaseInfo.UserName.ToUpper( enUS ))
						{
							continue;
						}

						ret = ltCtl.AnnUnlock (aSelectList[nObj], "Orion");
						if (ret != 0)
						{
							ThrowImageAnnUnlockError(ret);
						}


						break;
					}
					case (REQUEST_HIDEALL):
					{
						int ann_type = ltCtl.AnnGetType(aSelectList[nObj]);
						int tag = ltCtl.AnnGetTag (aSelectList[nObj]);

						if (ann_type == 0)
						{
							continue;
						}
						else
						{
							ret = ltCtl.AnnSetVisible(aSelectList[nObj], false, ANNVISIBLE_FLAGS, string.Empty);
							if (ret != 0)
							{
								ThrowImageAnnSetVisibleError(ret, false, ANNVISIBLE_FLAGS, string.Empty);
							}
						}
						break;
					}
					case (REQUEST_HIDEALLBUTREDACTS):
					{
						int nType = ltCtl.AnnGetType(aSelectList[nObj]);
						int nTag = ltCtl.AnnGetTag (aSelectList[nObj]);
						// Tags are collected as the walk goes. A redaction always stays visible
						// because its own tag is added first. A text object stays only if a
						// redaction with the same tag came earlier in the list. Example: redaction
						// tag 7 then text tag 7 keeps both; the same text object listed first is
						// hidden.
						if (nType == ANNTYPE_REDACT)
						{
							m_arrTag.Add ( nTag );
						}

						if (nType == 0)
						{
							continue;
						}
						else if (nType == ANNTYPE_REDACT ||
							nType == ANNTYPE_TEXT)
						{
							bIsStampOrLabel = true;
						}
						else
						{
							bIsStampOrLabel = false;
						}

						if (!m_arrTag.Contains(nTag)) bIsStampOrLabel = false;

						if (bIsStampOrLabel)
						{
							continue;
						}
						else
						{
							ret = ltCtl.AnnSetVisible(aSelectList[nObj], false, ANNVISIBLE_FLAGS, string.Empty);
							if (ret != 0)
							{
								ThrowImageAnnSetVisibleError(ret, false, ANNVISIBLE_FLAGS, string.Empty);
							}
						}
						break;

					}
					case (REQUEST_REMOVESTAMPSANDLABELS):
					{
						int nType = ltCtl.AnnGetType(aSelectList[nObj]);
						int nTag = ltCtl.AnnGetTag (aSelectList[nObj]);
						bool bDestroyThis = false;

						if (nType == 0)
						{
							continue;
						}
						// Only text objects tagged as automatic Bates numbers or automatic
						// document labels are destroyed. Manual stamps stay.
						bDestroyThis = nType == ANNTYPE_TEXT  &&
							(nTag == BATESPROD_AUTO || nTag == DOCLABEL_AUTO);

						if (bDestroyThis)
						{
							ret = ltCtl.AnnDestroy((aSelectList[nObj]),0);
							if (ret != 0)
							{
								ThrowImageAnnDestroyError(ret, 0);
							}
						}
						break;

					}
				}
			}
			DeSelectAllMarkups();

			return true;

		}

		private bool IsHTTP(string sInput)
		{
            CultureInfo enUS = CultureFormatProvider.Instance().Culture;
			string sTemp = sInput.ToUpper( enUS );
			return (sTemp.StartsWith("HTTP://") || sTemp.StartsWith("HTTPS://"));
		}

		/// <summary>
		/// This function parses the possibly-asterisked m_sImgFile and
		/// returns the head, tail, and number portions if it has one.
		/// </summary>
		/// <param name="sEntry">an entry in m_sImgFile.  Note that this return
		/// only one entry from the file, even if an iterator pattern is used</param>
		/// <param name="nthPage">
		/// If a comma-delemited list of file entries is passed,
		/// and the list contains iterators, we wish to know how many pages
		/// this list expands into.
		/// </param>
		/// <returns>1 if a iterator is returned, 0 if not, and -1 if format is bad</returns>
		private int FileNameParse(string sEntry, int nthPage)
		{
            CultureInfo enUS = CultureFormatProvider.Instance().Culture;
			int nRetVal = DoFileNameParse(sEntry);

			// An entry without numbers counts as one page and keeps DoFileNameParse's result.
			if (m_sNum1.Length == 0 || m_sNum1 == null || m_sNum2.Length == 0 || m_sNum2 == null)
			{
				WriteTrace("m_nPagesThisEntry = 1");

				m_nPagesThisEntry = 1;
				// no iterator, regardless of our m_cachedMulitPageEntry results
				return nRetVal;
			}

			WriteTrace("m_sNum2 = *" + m_sNum2 + "*");

			long nCount;
			long nCount2 = long.Parse(m_sNum2, enUS);
			long nCount1 = long.Parse(m_sNum1, enUS);
			nCount = nCount2 - nCount1 + 1;
			
			// A reversed range is clamped to one page.
			if (nCount < 1)
			{
				nCount = 1;
			}

			m_nPagesThisEntry = (int)nCount;

			if (nCount == 1)
			{
				return FILE_NOITER;
			}

			// Pads the head with zeros so head plus number keeps the width of m_sNum1. Example:
			// "007" with nthPage 1 gives sum 7, one digit, so "00" is appended to m_sHead.
			if (nRetVal == SCANDIR) 
			{
				int buf_len;
				int len;
				ulong number;

				buf_len = m_sNum1.Length;
				number = ulong.Parse(m_sNum1, enUS);

				if (buf_len > 0)
				{
					ulong sum = number + (ulong)nthPage - 1;
					// pad the number back out to match the incoming format
					string strNum = sum.ToString(enUS);
					len = strNum.Length;
					int field_width = buf_len - len;
					if (field_width > 0) 
					{
						// create our "0" pad and append it to the beginning of the string
                        string padding = string.Empty;
						for (int i = 0; i < field_width; i++)
						{
							padding += "0";
						}
						m_sHead += padding;
					}
				}
			}
			return nRetVal;
		}

		/// <summary>
		/// Parses an entry to determine if it is an iterator.
		/// At its core, it looks inside pattern like {1-4} for
		/// the start (in this case 1) and the end of the iterator
		/// pattern (in this case 4).
		/// </summary>
		/// <param name="sImgFileName">a particular image file entry without any commas</param>
		/// <returns>
		/// -1 if iterator format is bad,
		/// 1 if iterator is returned,
		/// 0 if iterator is not returned
		/// </returns>
		private int DoFileNameParse(string sImgFileName)
		{
            // All four parts are reset first, because ParseIterator appends to m_sNum2 and callers
            // read whatever is left here.
            CultureInfo enUS = CultureFormatProvider.Instance().Culture;
			int nDigitStart;
			m_sHead = string.Empty;
			m_sTail = string.Empty;
			m_sNum1 = string.Empty;
			m_sNum2 = string.Empty;
	
			// if we find a (starting) bracket...
			if ((nDigitStart = sImgFileName.IndexOf('{')) != -1)
			{
				m_sHead = sImgFileName.Substring(0, nDigitStart);

				int nClosingBracket;
				bool isClosingBracketLastCharacter = false;

				if ((nClosingBracket = sImgFileName.IndexOf('}')) == (sImgFileName.Length - 1))
				{
					isClosingBracketLastCharacter = true;
				}

				// ParseIterator fills the two numbers and returns the text after the closing
				// brace. An empty rest is bad format unless the closing brace ends the entry, as
				// in "img{1-3}".
				sImgFileName = ParseIterator(sImgFileName.Substring(nDigitStart));
				if ( (sImgFileName.Length == 0) && (!isClosingBracketLastCharacter) )
				{
					return FILE_BADFMT;
				}
				// ulong.Parse throws when either number is not all digits. A start above the end
				// is bad format.
				if (ulong.Parse(m_sNum1, enUS) > ulong.Parse(m_sNum2, enUS))
				{
					return FILE_BADFMT;
				}
			}
			
			//if we don't find a bracket...
			else
			{
				// Without braces, the last run of digits becomes both numbers. Example:
				// "scan0012.tif" gives head "scan", numbers "0012" and tail ".tif", returning
				// SCANDIR. A name with no digits returns FILE_NOITER with every part empty.
				int nStart = GetFirstDigit( sImgFileName, RIGHT );
				WriteTrace("First Digit = " + nStart.ToString(enUS));

				// no digits were found in the filename
				if ( nStart == -1 )
				{
					return FILE_NOITER;
				}

				m_sHead = sImgFileName.Substring(0, nStart);

				int i = nStart;
				int length;
				for (length = sImgFileName.Length; i < length && (i < NUMLEN) && char.IsDigit(sImgFileName, i); i++)
				{
					m_sNum1 += sImgFileName[i];
					m_sNum2 += sImgFileName[i];
				}

				WriteTrace("m_sNum1 = " + m_sNum1);
				WriteTrace("m_sNum2 = " + m_sNum2);

				nStart = sImgFileName.Length;

				m_sTail = sImgFileName.Substring(i);
				return SCANDIR;
			}
			m_sTail = sImgFileName;
		
			return FILE_CANITER;
		}

		/// <summary>
		/// parses the iterator pattern of a entry.  note that this check
		/// can fail if, for example, only a the opening bracket or closing
		/// bracket exists.
		/// </summary>
		/// <param name="sIterator">specific entry to examine for iterator</param>
		/// <returns>the rest of the entry after the closing bracket</returns>
		private string ParseIterator(string sIterator)
		{
			// Example: "{12-15}.tif" gives m_sNum1 "12", m_sNum2 "15" and returns ".tif". Without
			// a dash, or without a closing brace, it returns an empty string.
			string sIteratorLeftOver = string.Empty;
	
			// this shouldn't happen, but if there's no brackets, get out
			if (sIterator.Length == 0 || sIterator[0] != '{')
			{
				return sIteratorLeftOver;
			}

			int nDigitStop;

			// no dashes between brackets
			if ((nDigitStop = sIterator.IndexOf('-')) == -1)
			{
				return sIteratorLeftOver;
			}

			m_sNum1 = sIterator.Substring(1, nDigitStop - 1);

			// if we pass the first closing bracket...
			int len;
			for (len = sIterator.Length, nDigitStop++; nDigitStop < len;  nDigitStop++)
			{
				if (sIterator[nDigitStop] == 0 || sIterator[nDigitStop] == '}')
				{
					break;
				}
				m_sNum2 += sIterator[nDigitStop];
			}

			// When no closing brace was found the index has run to the end, so there is no rest to
			// return.
			if (nDigitStop + 1 > sIterator.Length)
			{
				return sIteratorLeftOver;
			}
		
			sIteratorLeftOver = sIterator.Substring(nDigitStop + 1);
			return sIteratorLeftOver;
		}
		
		/// <summary>
		/// This function determines the first digit in the specified string.
		/// </summary>
		/// <param name="sImgFileName">string to search</param>
		/// <param name="nDirection">0 for left, 1 for right</param>
		/// <returns>The returned value is the location in the specified string
		/// at which the first digit was found traversing the string in the specified direction.</returns>
		private int GetFirstDigit(string sImgFileName, int nDirection)
		{
			// Example with RIGHT: in "a12b345c" the scan from the end passes 'c', reads 5, 4 and
			// 3, meets 'b' and returns 4, the start of "345". For "123" it reaches index 0 and
			// returns 0.
			int 
				nLength,
				i;

			bool 
				bFoundDigit = false;

			if ( sImgFileName.Length == 0 )
			{
				return -1;
			}
			else
			{
				nLength = sImgFileName.Length;

				// find left-most (leading) digit
				if ( nDirection == LEFT )
				{
					WriteTrace("Direction = LEFT");

					for ( i = 0; i < nLength; i++)
					{
						if ( char.IsDigit(sImgFileName, i) )
							return i;
					}
				}
				// find the start of the right-most (trailing) digit sequence
				else // nDirection == RIGHT
				{
					WriteTrace("Direction = RIGHT");
					for ( i = nLength - 1; i >= 0; i-- )
					{
						// found digit
						if ( char.IsDigit(sImgFileName, i) )
						{
							bFoundDigit = true;

							// the digit sequence runs to the start of the string
							if ( i == 0 )
							{
								return i;
							}
						}
						// found a non-digit character after a digit sequence
						else
						{
							// last digit was found
							if ( bFoundDigit )
							{
								// include last/right digit, rather than 
								// first bordering alphanumeric (non-digit)
								return (i + 1);
							}
						}
					}
				}
				
				WriteTrace("No Digits found, returning -1");
				// we didn't find any digits
				return -1;
			}
		}

		/// <summary>
		/// Creates a text annotation holding the URL-decoded document ID, tagged BATESPROD_AUTO, in
		/// a rectangle at (5,5) in pixels. Width is the measured text width plus 50 per character,
		/// and height is the measured height plus 75. Example: width 200 for 10 characters gives a
		/// 700-pixel-wide box. Returns false only when a size comes out negative.
		/// </summary>
		protected bool PutStampOnImage()
		{
			LEADClass ltCtl = GetImaging().LeadOcx;

			int hObject = ltCtl.AnnCreateItem (ltCtl.AnnContainer,
				ANNTYPE_TEXT, true);
			bool bBold = true;
			string sFontName = "Arial";
			string sValue = System.Web.HttpUtility.UrlDecode(m_Imaging.ImageData.m_DocumentID, System.Text.Encoding.Default);
			double dpiy = 9;
			int ptSize = 12;

			ltCtl.ScaleMode = SCALEMODE_PIXEL;
			L_AnnGetDpiY (ltCtl.AnnAutomation, ref dpiy);

			dpiy = 96;

			SetAnnFontPointSize (hObject, ptSize);

			double dFontSize = ltCtl.AnnGetFontSize (hObject);
			// The annotation's font size is converted for the control's own font at 96 dpi, so
			// DrawTextWidth and DrawTextHeight measure the text in the same bold Arial.
			double nHimetrics = ((72.0 * dFontSize)/dpiy);

			decimal NewFontsizn = ltCtl.Font.Size;


			ltCtl.Font.Size = (decimal) nHimetrics;
			ltCtl.Font.Name = sFontName;
			ltCtl.Font.Bold = bBold;
			NewFontsizn = ltCtl.Font.Size;
			ltCtl.DrawFontColor = 255;


			ltCtl.AnnSetFontName (hObject, sFontName, false);
			ltCtl.AnnSetForeColor (hObject, 255, false);

			ltCtl.AnnSetFontBold (hObject, bBold, false);

			ltCtl.AnnSetText (hObject, sValue, false);
			ltCtl.AnnSetTag(hObject, BATESPROD_AUTO);


			float nTextWidthUnits = ltCtl.DrawTextWidth(sValue);
			float nTextHeightUnits = ltCtl.DrawTextHeight(sValue);

			nTextWidthUnits = nTextWidthUnits + (sValue.Length * 50);
			nTextHeightUnits = nTextHeightUnits + 75;


			float nBitmapHeight = ltCtl.BitmapHeight;
			float nBitmapWidth = ltCtl.BitmapWidth;

			int nLeft = 5;
			int nTop = nLeft;
			int nRight = nLeft + (int) nTextWidthUnits;
			int nBottom = nTop + (int) nTextHeightUnits;

			int nWidth = nRight - nLeft;
			int nHeight = nBottom - nTop;

			// The rectangle is set only when AnnCreateItem returned a handle.
			if(hObject != 0)
			{
				// assign width/height in pixels
				float fWidth = nWidth;
				float fHeight = nHeight;

				if (fWidth < 0 || fHeight < 0)
				{
					return false;
				}

				// for the locate function the Scalemode must be set to this
				ltCtl.ScaleMode = SCALEMODE_PIXEL;
				ltCtl.set_AnnRectTop(hObject, nTop);
				ltCtl.set_AnnRectLeft(hObject, nLeft);
				ltCtl.set_AnnRectWidth(hObject, fWidth);
				ltCtl.set_AnnRectHeight(hObject, fHeight);
			}
			return true;
		}

		/// <summary>
		/// Adds a bold Arial text stamp with the URL-decoded text. It is created inside the active
		/// container, or as a new container via AnnCreate when there is none, and gets the tag
		/// unless the tag is -1. The box is the measured text plus NUMLEN per character wide and
		/// the measured height plus 50 tall, placed by XandYFromArea.
		/// </summary>
		private bool StampImage(string sStampText, ImagingStampLocation nArea, int nX, int nY, int nTag)
		{
			string	sValue = System.Web.HttpUtility.UrlDecode(sStampText, System.Text.Encoding.Default);

			LEADClass ltCtl = GetImaging().LeadOcx;             
			int		container = ltCtl.AnnContainer;
			int		ptSize = 12;
			string	sFontName = "Arial";
			bool bBold = true;

			int hObject = 0;

			if(container == 0)
			{
				hObject = ltCtl.AnnCreate(ANNTYPE_TEXT, true, true);
			}
			else
			{
				hObject = ltCtl.AnnCreateItem (container, ANNTYPE_TEXT, true);
			}

			ltCtl.ScaleMode = SCALEMODE_PIXEL;

			// Setup a font
			SetAnnFontPointSize (hObject, ptSize);

			double dFontSize = ltCtl.AnnGetFontSize (hObject);
			double dpiy = 96;
			decimal nHimetrics = (Decimal)((72.0 * dFontSize)/dpiy);

			decimal NewFontsizn = ltCtl.Font.Size;

			// The control font keeps its old size when the converted size is 0.
			if (nHimetrics != 0)
			{
				ltCtl.Font.Size =  nHimetrics;
			}
			ltCtl.Font.Name = sFontName;
			ltCtl.Font.Bold = bBold;
			NewFontsizn = ltCtl.Font.Size;

			ltCtl.AnnSetFontName( hObject, sFontName, false );
			const uint BLUE = 0x011D;
			ltCtl.AnnSetForeColor( hObject, BLUE, false );
			ltCtl.AnnSetFontBold( hObject, bBold, false );

			// Set up a value for the stamp
			ltCtl.AnnSetText( hObject, sValue, false);
			if (nTag != -1) 
			{
				ltCtl.AnnSetTag( hObject, nTag );
			}

			float nTextWidthUnits = ltCtl.DrawTextWidth(sValue);
			float nTextHeightUnits = ltCtl.DrawTextHeight(sValue);

            nTextWidthUnits = nTextWidthUnits + sValue.Length * NUMLEN;
            nTextHeightUnits = nTextHeightUnits + 50;

			float[] aXY = XandYFromArea(nArea, nTextWidthUnits, nTextHeightUnits);

			// for the locate function the Scalemode must be set to this
			ltCtl.ScaleMode = SCALEMODE_PIXEL;
			ltCtl.set_AnnRectTop(hObject, aXY[1]);
			ltCtl.set_AnnRectLeft(hObject, aXY[0]);
			ltCtl.set_AnnRectWidth(hObject, nTextWidthUnits);
			ltCtl.set_AnnRectHeight(hObject, nTextHeightUnits);
			return true;
		}

		/// <summary>
		/// Returns the top-left corner of the stamp for the given area, 5 pixels from the edges.
		/// Example on a 1000x800 bitmap with 300x60 text: top center (350,5), top right (695,5),
		/// right center (695,370), bottom right (700,740), bottom center (350,640), bottom left
		/// (5,735), left center (5,370), anything else (5,5). Only the two centered cases clamp a
		/// negative x to 0.
		/// </summary>
		private float[] XandYFromArea ( ImagingStampLocation nArea, float nTextWidth, float nTextHeight )
		{
			float[] nXY = new float[2];

			int nBorderOffset = 5;
			LEADClass ltCtl = GetImaging().LeadOcx;    
			float nBitmapWidth = ltCtl.BitmapWidth;
			float nBitmapHeight = ltCtl.BitmapHeight;

			float nRightX = 0;
			float nBottomY = 0;

			const int X = 0;
			const int Y = 1;
			
			switch(nArea)
			{
				case ImagingStampLocation.STAMP_TOP_CENTER:
				{
					nXY[Y] = nBorderOffset;
					nXY[X] = nBitmapWidth / 2 - nTextWidth / 2; 
					if (nXY[X] < 0)
					{
						nXY[X] = 0; 
					}
					break;
				}
				case ImagingStampLocation.STAMP_TOP_RIGHT:
				{
					nRightX = nBitmapWidth - nBorderOffset;
					nXY[X] = nRightX - nTextWidth;
					nXY[Y] = nBorderOffset;
					nBottomY = nXY[Y] + nTextHeight;
					break;
				}
				case ImagingStampLocation.STAMP_RIGHT_CENTER:
				{
					nRightX = nBitmapWidth - nBorderOffset;
					nXY[X] = nRightX - nTextWidth;
					nXY[Y] = nBitmapHeight / 2 - nTextHeight / 2;
					nBottomY = nXY[Y] + nTextHeight;
					break;
				}
				case ImagingStampLocation.STAMP_BOTTOM_RIGHT:
				{
					nRightX = nBitmapWidth - nTextWidth;
					nXY[X] = nRightX;
					nXY[Y] = nBitmapHeight - nTextHeight;
					nBottomY = nBitmapHeight - nBorderOffset;
					nRightX = nXY[X] + nTextWidth;
					break;
				}
				case ImagingStampLocation.STAMP_BOTTOM_CENTER:
				{
					nBottomY = nBitmapHeight - 100;
					nXY[Y] = nBottomY - nTextHeight;
					nXY[X] = nBitmapWidth / 2 - nTextWidth / 2;
					if (nXY[X] < 0)
					{
						nXY[X] = 0;
					}
					nRightX = nXY[X] + nTextWidth;
					
					break;
				}
				case ImagingStampLocation.STAMP_BOTTOM_LEFT:
				{
					nXY[X] = nBorderOffset;
					nRightX = nXY[X] + nTextWidth;
					nBottomY = nBitmapHeight - nBorderOffset;
					nXY[Y] = nBottomY - nTextHeight;
					break;
				}
				case ImagingStampLocation.STAMP_LEFT_CENTER:
				{
					nXY[X] = nBorderOffset;
					nRightX = nXY[X] + nTextWidth;;
					nXY[Y] = nBitmapHeight / 2 - nTextHeight / 2; 
					nBottomY = nXY[Y] + nTextHeight;
					break;
				}
				case ImagingStampLocation.STAMP_TOP_LEFT:
				default:
				{
					nXY[Y] = nBorderOffset;
					nXY[X] = nBorderOffset;
					break;
				}
			}

			return nXY;
		}

		/// <summary>
		/// This function sets the current font point size for the specified annotation.
		/// If the image doesn't have a valid DPI, the resolution is derived from the bitmap size.
		/// </summary>
		/// <param name="hObject">annotation object</param>
		/// <param name="nPtSize">font size in points</param>
		/// <returns>true if the font size was set</returns>
		private bool SetAnnFontPointSize (int hObject, int nPtSize)
		{
			// Converts points to annotation pixels as points times vertical resolution over 72.
			// Example: 12 pt at 300 dpi gives 50. Returns false when AnnSetFontSize fails.
			float   fSize;
			int     nRetVal;
			//LEAD locks aspect ratio for fonts, so if DPI is not specified, return default aspect ratio
			short nXres;

			LEADClass ltCtl = GetImaging().LeadOcx;
			nXres = ltCtl.BitmapYRes;
			// A resolution of 1 is treated as unset. Pixels per inch is then the pixel width over
			// the inch width; the checked cast throws when the ratio exceeds a short. The caller's
			// scale mode is restored afterwards.
			if ( nXres == 1 )
			{
				short tmpScale = ltCtl.ScaleMode;
				ltCtl.ScaleMode = SCALEMODE_INCH;
				float nWidthInch = ltCtl.BitmapWidth;
				ltCtl.ScaleMode = SCALEMODE_PIXEL;
				float nWidthHimMetric = ltCtl.BitmapWidth;
				nXres = checked((short) (nWidthHimMetric/nWidthInch));
				ltCtl.ScaleMode = tmpScale;
			}

			fSize = (((float)nPtSize * (1f/72f) * (int)nXres));

			nRetVal = ltCtl.AnnSetFontSize (hObject, fSize, false);

			double nLocalFontSize = ltCtl.AnnGetFontSize (hObject);

			if (nRetVal != 0)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Stores the annotation DPI in ImageData, truncated to an int. GetDPIY reads it back and
		/// uses 96 when it is 0.
		/// </summary>
		private void SetDPIY()
		{
			double nDPIY = 0;

			LEADClass ltCtl = GetImaging().LeadOcx;    
			ltCtl.ScaleMode = SCALEMODE_PIXEL;
			L_AnnGetDpiY (ltCtl.AnnAutomation, ref nDPIY);

			m_Imaging.ImageData.m_DPIY = (int) nDPIY;
		}

		private int GetDPIY()
		{
			int dpiy = m_Imaging.ImageData.m_DPIY;
			if (dpiy == 0) dpiy = 96;
			return dpiy;
		}

		/// <summary>
		/// Returns the new GUID's 32 hex digits without dashes.
		/// </summary>
		private string GetUuid()
		{
			// this will return a string in the format 000000-0000-0000-0000-000000000000
			System.Guid MyGuid = System.Guid.NewGuid();
			string MyString = MyGuid.ToString(); 

			// remove the dashes
			MyString = MyString.Replace("-", string.Empty);
			return MyString;
		}

		#endregion // Functions

		/// <summary>
		/// Records when the current page's markups were last written, read from the info object by
		/// page index.
		/// </summary>
		private void SetModTimeVar()
		{
			// Set the markup last write date time of the current file in the member var structure
			m_Imaging.ImageData.m_MarkupLastWriteDateTime = m_ImageInfo.GetMarkupLastWriteDateTime(m_nCurPage);
		}

		/// <summary>
		/// Loads an HTTP source through the cache. It uses the cached file for this document, page
		/// and user if one exists, or downloads one, and returns IMAGE_READFAILURE when neither
		/// works. A Load failure throws.
		/// </summary>
		private int LoadFileFromURL(string sUrl)
		{

			if(!CreateCacheDirIfNeeded())
			{
				return IMAGE_READFAILURE;
			}

			string sFile = GetPreExistentCachedImg();

			if(sFile.Length == 0)
			{
				sFile = GetImgFromWeb(sUrl);
				if( sFile.Length == 0)
				{
					return IMAGE_READFAILURE;
				}
			}
			
			int nSaveMultiPage;

			bool bIsMultiPageFile = IsMultiPageFile(sFile);
			if (bIsMultiPageFile) 
			{
				// A multi-page cached file is loaded at page m_nCurPage + 1, the same 1-based
				// numbering the local path uses.
				nSaveMultiPage = m_nCurPage + 1;
			} 
			else 
			{
				nSaveMultiPage = 0;
			}

			m_sRealImgFile = sFile;

			if(m_sImgFileName.CompareTo(Server.MapPath("images\\noimage.tif")) == 0)
			{
				m_Imaging.ImageData.m_TotalPages = -1;
			}

			
			LEADClass LtImage;
			LtImage = GetImaging().LeadOcx;

			int retVal = LtImage.Load(sFile, 0, nSaveMultiPage, 1);

			if (retVal!=0)
			{
				ThrowImageLoadError (retVal, sFile, 0, nSaveMultiPage , 1);
			}

			// since CX files can be so big, SV07852 says to clear out the cache as we load images
			ClearUsrCacheOfAllButThisFile(sFile, m_CaseInfo.UserName, !bIsMultiPageFile);
			return retVal;

		}


		/// <summary>
		/// Makes sure the ImgCache folder under the application exists. Returns false, with a trace
		/// message, when it can't be created.
		/// </summary>
		private bool CreateCacheDirIfNeeded()
		{
			
			string sImgCacheDir = Server.MapPath("ImgCache");

			if(!Directory.Exists(sImgCacheDir))
			{
				try
				{
					Directory.CreateDirectory(sImgCacheDir);
				}
				catch(Exception CrErr)
				{

					string sCrMsg = CrErr.Message;
					WriteTrace("DebugMsg", "Error Creating Directory for Image Cache: "+sCrMsg);
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Returns the cache path for this document, page and user when that file exists, or an
		/// empty string otherwise. The folder is not created here.
		/// </summary>
		private string GetPreExistentCachedImg()
		{
			// we don't create the directory, cause if it doesn't exist it means we 
			// have no cache file
			string sImgCacheFile = string.Empty;
			if(Directory.Exists(GetCacheDir(false)))
			{
				sImgCacheFile = GetCachedFileName(3);
				if(!File.Exists(sImgCacheFile))
				{
					sImgCacheFile = string.Empty;
				}

				// this is just how SCIMAGE does it
				if(sImgCacheFile.Length == 0 && m_nCurPage != 1)
				{
					sImgCacheFile = GetCachedFileName(3);
					if(!File.Exists(sImgCacheFile))
					{
						sImgCacheFile = string.Empty;
					}
				}
			}
			return sImgCacheFile;
		}


		/// <summary>
		/// Downloads the URL with the repository's user name and password, sending credentials on
		/// the first request. It writes the bytes to this page's cache file and returns that path.
		/// A failed response or read reports the error through Error.Send and returns an empty
		/// string. A failed file write is reported the same way, but the path is still returned.
		/// </summary>
		private string GetImgFromWeb(string sUrl)
		{
			HttpWebRequest cxRequest = null;
			try
			{
				cxRequest = WebRequest.Create(sUrl) as HttpWebRequest;
			}
			catch (Exception Ex)
			{
				string exception = Ex.Message;
				WriteTrace("DebugMsg", "Error Creating WebRequest: "+exception);
			}

			// this only works for DocumentRepositories
			Midania.BusinessLogic.DocumentRepositoryImageInformation drImgInfo = this.m_ImageInfo as Midania.BusinessLogic.DocumentRepositoryImageInformation;
           
			// Only repository image information carries the credentials, so any other kind throws.
			if (drImgInfo == null)
			{
				throw new Exception("Invalid Document Collection Image Information object.");
			}

			string sUserName = drImgInfo.UserName;
			string sPassword = drImgInfo.Password;

			NetworkCredential cxCredentials = new NetworkCredential(sUserName, sPassword);
			cxRequest.Credentials = cxCredentials;
			cxRequest.PreAuthenticate = true;

			HttpWebResponse cxResponse = null;
			try
			{
				cxResponse = cxRequest.GetResponse() as HttpWebResponse;
			}
			catch(Exception Ex)
			{
				string exception = Ex.Message;
				CultureInfo enUS = CultureFormatProvider.Instance().Culture;
                string errmsg = string.Format(enUS,
                    "Error Getting Response from {0}:<br>{1}",
                    sUrl, exception);

                WriteTrace("DebugMsg", errmsg);
				Midania.BusinessLogic.Error m_oError = new Midania.BusinessLogic.Error(errmsg);
				m_oError.Send( Response, this.Session );
				return string.Empty;
			}
			// this is our byte buffer
			byte[] cxStreamBuffer = null;

			try {
				// take the stream output and save it in a byte buffer
				System.IO.Stream cxData = cxResponse.GetResponseStream();
				// this will copy bytes from the streams
				System.IO.BinaryReader cxReader = new BinaryReader(cxData);
				long len = cxResponse.ContentLength;
				// read the entire buffer at once
				cxStreamBuffer = cxReader.ReadBytes((int)len);
				// closing the response stream
				cxResponse.Close();
			}
			catch (Exception Ex)
			{
				string exception = Ex.Message;
				CultureInfo enUS = CultureFormatProvider.Instance().Culture;
                string errmsg = string.Format(enUS,
                    "Error Writing stream to buffer: <br>{0}",
                    exception);

                WriteTrace("DebugMsg", errmsg);
				Midania.BusinessLogic.Error m_oError = new Midania.BusinessLogic.Error(errmsg);
				m_oError.Send( Response, this.Session );
				return string.Empty;
			}

			string sFilePath = string.Empty;

			//Write the paybuffer to a file
			try 
			{
				sFilePath = GetCachedFileName(3);
				FileStream cxWriter = new FileStream(sFilePath, FileMode.Create, FileAccess.Write);
				// copy the data from that buffer into the file stream.
				BinaryWriter cxWriterStream = new BinaryWriter(cxWriter);
				cxWriterStream.Write(cxStreamBuffer);
				cxWriterStream.Close();

			}
			catch (Exception Ex)
			{
				string exception = Ex.Message;
				CultureInfo enUS = CultureFormatProvider.Instance().Culture;
                string errmsg = string.Format(enUS,
                    "Error Writing buffer to file: {0}", exception);


                WriteTrace("DebugMsg", errmsg);
				Midania.BusinessLogic.Error m_oError = new Midania.BusinessLogic.Error(errmsg);
				m_oError.Send( Response, this.Session );
			}

			return sFilePath;
		}

		/// <summary>
		/// Example: document ID "ABC", page 2 and user "u1" give ImgCache\ABC~2~u1.TIF. Format 0
		/// puts "*" in place of the extension.
		/// </summary>
		private string GetCachedFileName( int nFmt )
		{
            CultureInfo enUS = CultureFormatProvider.Instance().Culture;
			string sFileName = string.Empty;

			sFileName = GetCacheDir(true);
			sFileName += m_Imaging.ImageData.m_DocumentID;
			sFileName += "~";
			sFileName += m_nCurPage.ToString(enUS);
			sFileName += "~";
			sFileName += m_CaseInfo.UserName;
            sFileName += ".";

			sFileName += ImgFmtToExt( nFmt );
			return sFileName;
		}

		/// <summary>
		/// The pattern "*~user.*" matches every cached page of this user. Paths are compared
		/// case-insensitively, and the given file is deleted only when bDelThisOneToo is set.
		/// </summary>
		private void ClearUsrCacheOfAllButThisFile(string sFile, string sUsr, bool bDelThisOneToo)
		{
            CultureInfo enUS = CultureFormatProvider.Instance().Culture;
			string sSearchPattern = string.Empty;
			sSearchPattern = "*~";
			sSearchPattern += sUsr;
			sSearchPattern += ".*";

			DirectoryInfo di = new DirectoryInfo(GetCacheDir(true));
			FileInfo[] fil = di.GetFiles(sSearchPattern);
			foreach( FileInfo fi in fil)
			{
				bool bIsTheFile = (fi.FullName.ToUpper( enUS ) == sFile.ToUpper( enUS ));
				if (!bIsTheFile || bDelThisOneToo)
				{
					fi.Delete();
				}
			}
		}

		/// <summary>
		/// Appends a backslash only when asked and when one isn't already there.
		/// </summary>
		private string GetCacheDir(bool bAddSlash)
		{
			string sImgCacheDir = Server.MapPath("ImgCache");
			if(bAddSlash && ! sImgCacheDir.EndsWith("\\"))
			{
				sImgCacheDir += "\\";
			}
			return sImgCacheDir;
		}

		/// <summary>
		/// Format 3 and any unlisted format map to "TIF"; format 0 maps to "*".
		/// </summary>
		private string ImgFmtToExt(int nFmt)
		{
			string sExt = "TIF";

			// Supported types
			if(nFmt == 3)
			{
				sExt = "TIF";
			}
			else if(nFmt == 0)
			{
				sExt = "*";
			}
			return sExt;
		}

		/// <summary>
		/// This function counts all pages in all
		/// entries defined by sImgFiles.
		/// </summary>
		private int CountPages(string sImgFiles, bool bUseRealImgFile)
		{
			// A null or empty list counts as 0 pages. When the list names one file, the pages
			// inside that file are counted instead, taken from m_sRealImgFile or source entry 0,
			// and 0 becomes 1. Example: "a.tif;b{1-3}.tif" counts 4 from CountFiles.
			if (sImgFiles == null || sImgFiles.Length < 1)
			{
				return 0;
			}

			int nPages;

			nPages = CountFiles( sImgFiles );


			if (nPages == 1)
			{
			
				string sTempEntry;

				if (bUseRealImgFile)
				{
					sTempEntry = m_sRealImgFile;
				}
				else
				{
					sTempEntry = m_ImageInfo.GetImageSourceURL(0);
				}

				nPages = GetNumMultiPages(sTempEntry);
				if (nPages == 0)
				{
					nPages = 1;
				}
			}

			return nPages;
		}

		/// <summary>
		/// This function counts all files in the
		/// semicolon-separated, possibly iterated entry list.
		/// </summary>
		/// <returns>number of files</returns>
		private int CountFiles( string sIteratedString )
		{
            CultureInfo enUS = CultureFormatProvider.Instance().Culture;
			string sNumber;
			StringCollection savedFilesList = new StringCollection();

			// Each ';' part is parsed with nthPage 1. A brace range expands into one name per
			// number, built from head, number and tail. Anything else, a bad pattern included,
			// adds the entry as it stands. Duplicates are counted separately, and numbers beyond
			// the int range throw.
			string [] astrBuff = sIteratedString.Split(';');

			long nStart = 0;
			long nEnd = astrBuff.Length;
			for (; nStart < nEnd; nStart++)
			{
				string sEntry = astrBuff[nStart];

				//break down key and value pair
				if (FileNameParse(sEntry, 1) == FILE_CANITER)
				{
					for (int nCnt = 0; nCnt < m_nPagesThisEntry; nCnt++)
					{
						// rebuild the entry name
						string sFile = m_sHead;

						if (m_sNum1.Length != 0)
						{
                            Int32 nCurVal = nCnt + int.Parse(m_sNum1, enUS);
                            sNumber = nCurVal.ToString(enUS);
							sFile += sNumber;
						}
						if (m_sTail.Length != 0)
						{
							sFile += m_sTail;
						}
						savedFilesList.Add(sFile);
					}//end for
				}
				else // if not a multipage, just add the entry to the file list
				{
					savedFilesList.Add(sEntry);
				}
			}//end loop

			return savedFilesList.Count;
		}

		#region Web Form Designer generated code

		/// <summary>
		/// InitializeComponent runs before base.OnInit, which sets the page ID.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}

		private void InitializeComponent()
		{
			this.ID = "GetImage";
		}

		#endregion

    }
}
