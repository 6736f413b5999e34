using System;
using System.Threading;
using System.Web;
using System.Web.SessionState;
using VELRONOR;
using System.Xml;

namespace Midania.BusinessLogic
{
	/// <summary>
	/// Per-session imaging state: the LEAD control, created on first use, the current image data,
	/// and two manual-reset events. A caller uses these events to wait, with a short time-out, for
	/// a markups save or a settings save to finish.
	/// </summary>
	public class Imaging
	{
		#region Constructor, Destructor and Dispose Functions

		public Imaging(HttpSessionState Session, HttpServerUtility Server, TraceContext Trace)	
		{
			m_Session = Session;
			m_Server = Server;
			m_Trace = Trace;

			// Both events start unsignalled, so a wait made before any save has run times out and
			// returns false.
			m_SaveMarkupsEvent = new ManualResetEvent(false);
			m_SaveSettingsEvent = new ManualResetEvent(false);
		}

		#endregion

		#region Properties

		//
		//	ImageData.m_ImageInfo
		//
		public IImageInformation ImageInfo
		{

			get
			{
				return ImageData.m_ImageInfo;
			}

			set
			{
				ImageData.m_ImageInfo = value;
			}
		}

		//
		//	LeadOcx
		//
		public TalsaZa.LEADClass LeadOcx
		{
			get
			{
				if ( m_LeadOcx == null )
				{
					// The field is assigned before UnlockAllSupport and SetPDFProperties run
					// because both read LeadOcx. With the field still null they would create
					// another control.
					m_LeadOcx = new TalsaZa.LEADClass();
					// A control whose support stays locked is not kept: the next use checks again.
					try { UnlockAllSupport(); } catch { m_LeadOcx = null; throw; }
					this.SetPDFProperties();
					m_LeadOcx.EnableMethodErrors = false;
				}
				return m_LeadOcx;
			}
			set
			{
				m_LeadOcx = value;
			}
		}	
	
		//
		//	ImageData
		//
		public ImageData ImageData
		{
			get
			{
				if ( m_ImageData == null )
				{
					m_ImageData = new ImageData();
				}
				return m_ImageData;
			}

		  set 
			{
				m_ImageData = value;
			}
		}	

		#endregion

		#region Interface Methods

		//
		//	UnlockAllSupport
		//
		private void UnlockAllSupport()
		{
			LeadOcx.UnlockSupport(UNLOCK_DOCUMENT, LeadToolsConstants.L_KEY_DOCUMENT );
			LeadOcx.UnlockSupport(UNLOCK_GIF, LeadToolsConstants.L_KEY_GIFLZW );
			LeadOcx.UnlockSupport(UNLOCK_TIFF, LeadToolsConstants.L_KEY_TIFLZW );
			LeadOcx.UnlockSupport(UNLOCK_PDF, LeadToolsConstants.L_KEY_PDF);

			bool bDOCSupportLocked = LeadOcx.IsSupportLocked(UNLOCK_DOCUMENT);
			bool bGIFSupportLocked = LeadOcx.IsSupportLocked(UNLOCK_GIF);
			bool bTIFSupportLocked = LeadOcx.IsSupportLocked(UNLOCK_TIFF);
			bool bPDFSupportLocked = LeadOcx.IsSupportLocked(UNLOCK_PDF);
			
			// If any one of the four features is still locked, creation fails as a whole, and the
			// getter then drops the control.
			if ( bDOCSupportLocked || bGIFSupportLocked || bTIFSupportLocked || bPDFSupportLocked)
				throw new Exception("Unlock Support Failed.");

		}

		//
		//	SetPDFProperties
		//
		private void SetPDFProperties()
		{
			LeadOcx.PDFDisplayDepth = 24;
			LeadOcx.PDFUseLibFonts = false;
			LeadOcx.PDFXResolution = 96;
			LeadOcx.PDFYResolution = 96;
			LeadOcx.PDFPassword = string.Empty;
			LeadOcx.PDFTextAlpha = 4;
			LeadOcx.PDFGraphicsAlpha = 1;
		}

		//
		//	UnlockMarkups
		//		Calls Image->UnLockMarkups
		//
		public void UnlockMarkups(int imagePage)
		{
			if (ImageData.m_ImageInfo == null)
			{
				throw new System.Exception("Image Save Markups failed: Image Information doesn't exist.");
			}
			ImageData.m_ImageInfo.UnLockMarkups(imagePage);
		}

		//
		//	SaveAndUnlockMarkups
		//		Calls Image->SaveMarkupData, and Image->UnLockMarkups
		//
		public void SaveAndUnlockMarkups(string markupData , string documentId, int imagePage)
		{
			try
			{
				if (ImageData.m_ImageInfo == null)
				{
					throw new System.Exception("Image Save Markups failed: Image Information doesn't exist.");
				}
				//
				//	Only save markups if the requested markups file is the one currently
				//	being displayed.  Just like previous versions of the Imaging Viewer,
				//	we don't save markups if the user has just switched to a different image.
				//	
				if (ImageData.m_DocumentID == documentId)
				{
					ImageData.m_ImageInfo.SaveMarkupData (markupData, imagePage);
				}
				// The page is unlocked even when the document ID differs and nothing was saved.
				ImageData.m_ImageInfo.UnLockMarkups (imagePage);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				// This is set in finally so a waiter is released whether the save succeeded, was
				// skipped or threw.
				m_SaveMarkupsEvent.Set();
			}
		}

		//
		//	SaveMarkups
		//		Calls Image->SaveMarkupData
		//
		public void SaveMarkups(string markupData , string documentId, int imagePage)
		{
			try
			{
				if (ImageData.m_ImageInfo == null)
				{
					throw new System.Exception("Image Save Markups failed: Image Information doesn't exist.");
				}
				//
				//	Only save markups if the requested markups file is the one currently
				//	being displayed.  Just like previous versions of the Imaging Viewer,
				//	we don't save markups if the user has just switched to a different image.
				//	
				if (ImageData.m_DocumentID == documentId)
				{
					ImageData.m_ImageInfo.SaveMarkupData (markupData, imagePage);
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				// Released on every path, as in SaveAndUnlockMarkups.
				m_SaveMarkupsEvent.Set();
			}
		}

		//
		//	SetBeginSaveMarkupsEvent
		//
		//		This method is used to determine the end of the save markups
		//		process.  The event is reset right before SaveMarkups() is called,
		//		and a call to WaitForEndSaveMarkupsEvent() has a time-out.
		//
		public void SetBeginSaveMarkupsEvent()
		{
			m_SaveMarkupsEvent.Reset();
		}

		//
		//	WaitForEndSaveMarkupsEvent
		//
		//		This method is used to waiting for an end-event that is always
		//		triggered.  It's a time-out wait, rather than an infinite wait.
		//
		public bool WaitForEndSaveMarkupsEvent()
		{
			// A stored error is reported before any waiting. It stays set until
			// SetSaveMarkupsError replaces it, so every later wait throws as well.
			if (m_SaveMarkupsError.Length > 0)
			{
				throw new System.Exception(m_SaveMarkupsError);
			}
			// Waits at most m_nEventTimeout milliseconds. False means the save had not signalled
			// in that time.
			return m_SaveMarkupsEvent.WaitOne(m_nEventTimeout, false);
		}

		//
		//	SetSaveMarkupsError
		//
		public void SetSaveMarkupsError(string error)
		{
			m_SaveMarkupsError = error;
		}

		//
		//	SaveSettings
		//
		//		This method is used to save the image viewer settings.  It is expected to run
		//		asynchronously in a separate thread.
		//
		public void SaveSettings(SLTMain.CaseInformation caseInfo, string settingsXml, string sessionID)
		{
			try
			{
				SLTMain.Settings caseSettings = ((SLTMain.ICaseInformation)caseInfo).SettingsCase(((SLTMain.ICaseInformation)caseInfo).UserName);
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.LoadXml(settingsXml);
				XmlNamespaceManager xmlNameSpaceMgr = new XmlNamespaceManager(xmlDoc.NameTable);

				string	name = string.Empty;
				string	value = string.Empty;

				// Each child element of an ImageSettings element becomes a key named after the
				// element, with its text as the value. For example,
				// <ImageSettings><Zoom>2</Zoom></ImageSettings> writes Zoom=2. The session ID is
				// written last under SettingsSessionKey.
				XmlNodeList	nodeList = xmlDoc.SelectNodes("//ImageSettings/*", xmlNameSpaceMgr);

				foreach (XmlNode node in nodeList)
				{
					name = node.Name;
					value = node.InnerText;
					((SLTMain.ISettings)caseSettings).set_SectionKey("ImageSettings", name, value);
				}
				((SLTMain.ISettings)caseSettings).set_SectionKey("ImageSettings", "SettingsSessionKey", sessionID);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				// Released on every path, so WaitForEndSaveSettingsEvent does not wait out its
				// time-out after a failure.
				m_SaveSettingsEvent.Set();
			}
		}

		//
		//	SetBeginSaveSettingsEvent
		//
		//		This method is used to determine the end of the save settings
		//		process.  The event is reset right before SaveSettings() is called,
		//		and a call to WaitForEndSaveSettingsEvent() has a time-out.
		//
		public void SetBeginSaveSettingsEvent()
		{
			m_SaveSettingsEvent.Reset();
		}

		//
		//	WaitForEndSaveSettingsEvent
		//
		//		This method is used to waiting for an end-event that is always
		//		triggered.  It's a time-out wait, rather than an infinite wait.
		//
		public bool WaitForEndSaveSettingsEvent()
		{
			// Same rule as the markups wait: a stored error throws before waiting, every time
			// until it is replaced.
			if (m_SaveSettingsError.Length > 0)
			{
				throw new System.Exception(m_SaveSettingsError);
			}
			return m_SaveSettingsEvent.WaitOne(m_nEventTimeout, false);
		}

		//
		//	SetSaveSettingsError
		//
		public void SetSaveSettingsError(string error)
		{
			m_SaveSettingsError = error;
		}

		#endregion

		#region Debug methods

		//	Debug methods in regular env.
		private void WriteTrace(string message)
		{
		}
		private void WriteTrace(string category, string message)
		{
		}
		private void WriteTrace(string category, string message, Exception errorInfo)
		{
		}

		#endregion

		#region Vars. Constants and Enumumerations

		private const short UNLOCK_DOCUMENT = 0;
		private const short UNLOCK_GIF = 1;
		private const short UNLOCK_TIFF = 2;
		private const short UNLOCK_PDF = 21;

		private TalsaZa.LEADClass	m_LeadOcx;

		private ImageData				m_ImageData;

		/// <summary>
		/// Milliseconds, since it is passed to WaitOne.
		/// </summary>
		private int	m_nEventTimeout = 100; //Current version is using ManualResetEvent

  	private ManualResetEvent	m_SaveMarkupsEvent;
		private string			m_SaveMarkupsError = string.Empty;

  	private ManualResetEvent	m_SaveSettingsEvent;
		private string			m_SaveSettingsError = string.Empty;

		private HttpSessionState m_Session;
		private HttpServerUtility m_Server;
		private TraceContext m_Trace;

		#endregion

	}

}
