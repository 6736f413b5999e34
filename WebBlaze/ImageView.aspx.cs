/*
 * Serves an image viewer page and a case-tree helper page. On a first load ImageView takes its
 * Imaging and case objects from session and stops loading early when the requested document and
 * database match what Imaging already holds. GenerateScriptBlock then writes script functions into
 * the form that hand the page count, per-user markup defaults, permission flags, user name and
 * image URL to client script. Errors go into the ErrorMsg and CancelProcessing hidden fields.
 * GetSwCaseXmlFileInfo answers case-tree postbacks by checking a case XML file's lock and write
 * time.
 */
namespace Midania.Web.UI
{
	using System;
	using System.Drawing;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Threading;
	using System.Globalization;
	using System.IO;
	using System.Text;
	using System.Web.SessionState;
	using Midania.BusinessLogic;


	/// <summary>
	/// Summary description for Image Viewer.
	/// </summary>
	public class ImageView : Midania.Web.UI.PageBase
	{
		protected System.Web.UI.HtmlControls.HtmlForm ImgForm;
		protected System.Web.UI.WebControls.TextBox docked;
		/// <summary>
		/// Floating window geometry posted back by the client; SaveFloatingView stores these four
		/// values as text, unchecked, under the FloatingView section.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox imageViewerWidth;
		protected System.Web.UI.WebControls.TextBox imageViewerHeight;
		protected System.Web.UI.WebControls.TextBox imageViewerX;
		protected System.Web.UI.WebControls.TextBox imageViewerY;
		protected System.Web.UI.HtmlControls.HtmlInputHidden StartTime;
		protected System.Web.UI.HtmlControls.HtmlInputHidden StartDate;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Action;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Reason;
		/// <summary>
		/// Set to "0" on a first load and to "1" whenever Page_Load or script generation catches an
		/// exception; ErrorMsg then carries that exception's message.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlInputHidden CancelProcessing;
		//next two controls are for marking up documents with 
		//showcolordialog, showlinedialog respectively
		protected System.Web.UI.HtmlControls.HtmlGenericControl oColorDialog;
		protected System.Web.UI.HtmlControls.HtmlGenericControl oLineDialog;
		//temp use to do initial fill when markupactiveX control
		//poked by vbscript
		protected System.Web.UI.HtmlControls.HtmlInputHidden MarkupProps;
		protected System.Web.UI.HtmlControls.HtmlInputHidden ErrorMsg;
		protected System.Web.UI.WebControls.Button SaveButton;

		//Session variables
		private Midania.BusinessLogic.Imaging m_Imaging = null;
		/// <summary>
		/// Both fields are filled only on a first, non-postback load; on a postback they stay null,
		/// and GenerateScriptBlock, which reads them, then never runs because imgForm is not found.
		/// </summary>
		private SLTMain.CaseInformation m_CaseInfo = null;

		/// <summary>
		/// On a postback only the floating view is saved and no script is generated. On a first
		/// load the Imaging object is reused from session or created and stored, and the case info
		/// must already be in session. Markup properties are written to MarkupProps before the
		/// document check.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			System.Web.UI.HtmlControls.HtmlForm imgForm = null;
			try
			{
				if (IsPostBack)
				{
					SaveFloatingView();
				}
				else
				{
					VerifySessionState();
					CancelProcessing.Value = "0";

					//we get the form incase we have to do 
					//client side wizardry
					imgForm = (HtmlForm)this.FindControl("ImgForm");

					//get the session objects
					m_Imaging = this.Session["Imaging"] as Midania.BusinessLogic.Imaging;
					// Imaging is kept in session under "Imaging" so the current document IDs and
					// image info carry over between requests; it is created at most once per
					// session here.
					if(m_Imaging == null)
					{
						m_Imaging = new Midania.BusinessLogic.Imaging( this.Session, this.Server, this.Trace );
						this.Session["Imaging"] = m_Imaging;
					}

					m_CaseInfo = this.Session[ "caseinfo" ] as SLTMain.CaseInformation;
					if( m_CaseInfo == null )
					{
						// Lands in the outer catch, which turns it into ErrorMsg and
						// CancelProcessing = "1" instead of an error page.
						throw new WebBlazeException( "Image View failed: Case Information doesn't exist.", true );
					}

					CultureInfo culture = CultureFormatProvider.Instance().Culture;

					// Runs before the document check, so MarkupProps is filled even when the same
					// document is requested again.
					GetPropFromInI();

					//we need to grab and check to see if 
					//we need to get the data from the 
					//recsrv at all or not
					string sDBID = Request.QueryString.Get("DatabaseID");
					// Missing query values become empty strings, so the comparison and the Length
					// check below never see null.
					if(sDBID == null)
					{
						sDBID = String.Empty;
					}
					string sDocID = Request.QueryString.Get("documentId");
					if(sDocID == null)
					{
						sDocID = String.Empty;
					}

					// Document IDs are compared case-insensitively and database IDs exactly; a
					// match means the image info in session is still current. Example:
					// documentId=abc with a stored ABC and an equal DatabaseID returns here. The
					// finally block still generates the script block because imgForm is already
					// set.
					if(sDocID.ToUpper(culture) == m_Imaging.ImageData.m_DocumentID.ToUpper(culture) &&
						sDBID == m_Imaging.ImageData.m_DatabaseID)
					{
						return;
					}

					//set image information for this documentid
					m_Imaging.ImageData.m_DatabaseID = sDBID;
					m_Imaging.ImageData.m_DocumentID = sDocID;
				
					// An empty ID gets here only when the stored ID was non-empty or the database
					// ID differed; an empty request matching an empty stored ID already returned
					// above.
					if( m_Imaging.ImageData.m_DocumentID.Length == 0 )
					{
						throw new WebBlazeException( "Image View failed: Missing Document ID.", true );
					}

					//reset page num
					imagePageNumber = 0;

					//get image info
					m_Imaging.ImageInfo = GetImageInformationByID( m_Imaging.ImageData.m_DocumentID );

					//save dock state
					SLTMain.Settings settings = m_CaseInfo.SettingsCase( User.Identity.Name );
					// The docked setting is written only when the query value differs from the
					// saved one; a missing docked parameter gives null, which is compared as it
					// is.
					string savedDocked = settings.get_SectionKey("DockedView","DockedImgView");
					string currentDocked = Request.QueryString.Get( "docked" );
					docked.Text = currentDocked;
					if( currentDocked != savedDocked )
					{
						settings.set_SectionKey("DockedView","DockedImgView",currentDocked);
					}

					docked.Text = "0";

				}
			}
			catch(ThreadAbortException)
			{
				//ignore the thread abort caused by the client.
			}
			catch(Exception ex)
			{
				// The exception message reaches the client through the hidden field; nothing is
				// rethrown.
				CancelProcessing.Value = "1";
				ErrorMsg.Value = ex.Message;
			}
			finally
			{
				try
				{
					// imgForm is set only on a first load after VerifySessionState, so postbacks
					// and failures before FindControl skip script generation.
					if(imgForm != null)
					{
						GenerateScriptBlock( imgForm );
					}
				}
				catch(ThreadAbortException)
				{
					//ignore the thread abort caused by the client.
				}
				catch(Exception ex)
				{
					CancelProcessing.Value = "1";
					ErrorMsg.Value = ex.Message;
				}
			}
		}

		#region Private Methods

		/// <summary>
		/// The three WriteTrace overloads have empty bodies, so every trace call in this class has
		/// no effect.
		/// </summary>
		private void WriteTrace( string message )
		{
		}

		private void WriteTrace( string category, string message )
		{
		}

		private void WriteTrace( string category, string message, Exception errorInfo )
		{
		}

		/// <summary>
		/// Builds a caret-separated list of Name=value pairs from the user's case settings and
		/// stores it in MarkupProps for client script. It reads with get_Key, not the ImageSettings
		/// section that GetSettingsKeyValue uses. Example:
		/// "RedactColor=a^HiliteColor=b^...^FreeLineSize=z". Values are inserted raw, so an empty
		/// setting gives "Name=".
		/// </summary>
		private void GetPropFromInI()
		{
			string sProps = String.Empty;
			// Without case info it returns before MarkupProps is touched.
			if( m_CaseInfo == null )
				return;

			string sName = m_CaseInfo.UserName;

			string sKey, sVal;
			SLTMain.Settings settings = m_CaseInfo.SettingsCase( sName );

			sKey = "ImageMarkupsRedactColor";
			sVal = settings.get_Key( sKey );
			sProps += "RedactColor=" + sVal + "^";

			sKey = "ImageMarkupsHiliteColor";
			sVal = settings.get_Key( sKey );
			sProps += "HiliteColor=" + sVal + "^";

			sKey = "ImageMarkupsRectColor";
			sVal = settings.get_Key( sKey );
			sProps += "RectColor=" + sVal + "^";
			
			sKey = "ImageMarkupsArrowSize";
			sVal = settings.get_Key( sKey );
			sProps += "ArrowSize=" + sVal + "^";
			
			sKey = "ImageMarkupsArrowColor";
			sVal = settings.get_Key( sKey );
			sProps += "ArrowColor=" + sVal + "^";
			
			sKey = "ImageMarkupsLineSize";
			sVal = settings.get_Key( sKey );
			sProps += "LineSize=" + sVal + "^";
			
			sKey = "ImageMarkupsLineColor";
			sVal = settings.get_Key( sKey );
			sProps += "LineColor=" + sVal + "^";
			
			sKey = "ImageMarkupsRectAreaColor";
			sVal = settings.get_Key( sKey );
			sProps += "RectAreaColor=" + sVal + "^";
			
			sKey = "ImageMarkupsRectLineSize";
			sVal = settings.get_Key( sKey );
			sProps += "RectLineSize=" + sVal + "^";
			
			sKey = "ImageMarkupsEllipseColor";
			sVal = settings.get_Key( sKey );
			sProps += "EllipseColor=" + sVal + "^";
			
			sKey = "ImageMarkupsEllipseAreaColor";
			sVal = settings.get_Key( sKey );
			sProps += "EllipseAreaColor=" + sVal + "^";
			
			sKey = "ImageMarkupsEllipseLineSize";
			sVal = settings.get_Key( sKey );
			sProps += "EllipseLineSize=" + sVal + "^";
			
			sKey = "ImageMarkupsPolyLineColor";
			sVal = settings.get_Key( sKey );
			sProps += "PolyLineColor=" + sVal + "^";
			
			sKey = "ImageMarkupsPolygonColor";
			sVal = settings.get_Key( sKey );
			sProps += "RedactColor=" + sVal + "^";
			
			sKey = "ImageMarkupsPolygonAreaColor";
			sVal = settings.get_Key( sKey );
			sProps += "PolygonAreaColor=" + sVal + "^";
			
			sKey = "ImageMarkupsFreeHandColor";
			sVal = settings.get_Key( sKey );
			sProps += "FreeHandColor=" + sVal + "^";
			
			sKey = "ImageMarkupsFreeLineSize";
			sVal = settings.get_Key( sKey );
			// No separator follows the final pair, so a split on the caret gives no trailing empty
			// entry.
			sProps += "FreeLineSize=" + sVal;

			MarkupProps.Value = sProps;
		}

		/// <summary>
		/// Reads key from the ImageSettings section and parses it as an Int32 with the shared
		/// culture. An empty string or any parse failure, such as text or a value beyond Int32,
		/// gives defaultValue. Example: "5" gives 5, while "abc" or "" with default 3 gives 3. Only
		/// integer text in the culture's number format parses, not hex. keyVal.Length is read
		/// outside the try, so the lookup must not return null.
		/// </summary>
		private int GetSettingsKeyValue( SLTMain.Settings settings, string key, int defaultValue )
		{
			string keyVal = settings.get_SectionKey("ImageSettings", key);
			int retVal = defaultValue;
			if( keyVal.Length > 0 )
			{
				try
				{
					CultureInfo culture = CultureFormatProvider.Instance().Culture;
					retVal = Int32.Parse( keyVal, culture );
				}
				catch( Exception )
				{
					; //just use default above
				}
			}
			return( retVal );
		}

		/// <summary>
		/// Assembles one JavaScript block defining GetTotalPages, SetDefaultMarkupProperties,
		/// SetupPerms, UserName and GetImageASPXLOC, then one VBScript block defining GetImagesDir,
		/// and appends both to the form as literal controls. The functions only assign globals such
		/// as m_nTotPages, so client script must call them to pick up the values. Needs m_Imaging
		/// and m_CaseInfo from the first-load path of Page_Load; m_CaseInfo is dereferenced
		/// unconditionally for permissions and the user name.
		/// </summary>
		protected void GenerateScriptBlock( HtmlForm fForm )
		{
			CultureInfo culture = CultureFormatProvider.Instance().Culture;

			StringBuilder markUpDeclare = new StringBuilder();
			// The opening and closing script tags sit in their own builders so the function
			// builders can be stitched between them at the end.
			markUpDeclare.Append("\n<script language=\"javascript\" type=\"text/javascript\">\n<!--\n");

			StringBuilder propertyScript= new StringBuilder();
			propertyScript.Append("\n-->\n</script>\n");

			StringBuilder getTotalPages = new StringBuilder();
			getTotalPages.Append("\nfunction GetTotalPages()\n{\n");
			int numPages = 0;

			// Without image info the page count stays 0. A count of -1 is resolved by asking the
			// imaging engine about the first page's source, which yields 1 when its file info
			// can't be read.
			if( m_Imaging.ImageInfo != null )
			{
				numPages = m_Imaging.ImageInfo.GetNumPages();

				if( numPages == -1 )
				{
					//maybe a multi-page tiff

					numPages = GetNumMultiPages( m_Imaging.ImageInfo.GetImageSourceURL(0) );
				}
			}
			getTotalPages.Append("m_nTotPages = " + numPages.ToString( culture ) + ";\n" + "}\n");

			StringBuilder setDefaultMarkupProps = new StringBuilder();
			setDefaultMarkupProps.Append("\nfunction SetDefaultMarkupProperties()\n{\n");

			//get new user saved values from session cookie
			if( m_CaseInfo != null )
			{
				//retrieve user name
				string userName = m_CaseInfo.UserName;
				SLTMain.Settings settings = m_CaseInfo.SettingsCase( userName );

				// Each value falls back to its default when its ImageSettings key is empty or not
				// an integer: sizes default to 3, while styles, fill modes and patterns default to
				// 0. Colours use the given constants, and every value is emitted in decimal form.
				int lineSize = GetSettingsKeyValue( settings, "ImageMarkupsLineSize", 3 );
				int arrowSize = GetSettingsKeyValue( settings, "ImageMarkupsArrowSize", 3 );
				int rectLineSize = GetSettingsKeyValue( settings, "ImageMarkupsRectLineSize", 3 );
				int ellipseLineSize = GetSettingsKeyValue( settings, "ImageMarkupsEllipseLineSize", 3 );
				int polyLineSize = GetSettingsKeyValue( settings, "ImageMarkupsPolyLineSize", 3 );
				int polygonLineSize = GetSettingsKeyValue( settings, "ImageMarkupsPolygonLineSize", 3 );
				int freeLineSize = GetSettingsKeyValue( settings, "ImageMarkupsFreeLineSize", 3 );

				int rgbLineColor = GetSettingsKeyValue( settings, "ImageMarkupsLineColor", 0x00FF0000 );
				int rgbArrowColor = GetSettingsKeyValue( settings, "ImageMarkupsArrowColor", 0x00FF0000 );
				int rgbRectColor = GetSettingsKeyValue( settings, "ImageMarkupsRectColor", 0x00FF0000 );
				int rgbRectAreaColor = GetSettingsKeyValue( settings, "ImageMarkupsRectAreaColor", 0x00FF0000 );
				int rgbEllipseColor = GetSettingsKeyValue( settings, "ImageMarkupsEllipseColor", 0x00FF0000 );
				int rgbEllipseAreaColor = GetSettingsKeyValue( settings, "ImageMarkupsEllipseAreaColor", 0x00FF0000 );
				int rgbHiliteColor = GetSettingsKeyValue( settings, "ImageMarkupsHiliteColor", 0x00FFFFCC );
				int rgbFreeHandColor = GetSettingsKeyValue( settings, "ImageMarkupsFreeHandColor", 0x00FF0000 );
				int rgbPolygonColor = GetSettingsKeyValue( settings, "ImageMarkupsPolygonColor", 0x00FF0000 );
				int rgbPolygonAreaColor = GetSettingsKeyValue( settings, "ImageMarkupsPolygonAreaColor", 0x00FF0000 );
				int rgbPolyLineColor = GetSettingsKeyValue( settings, "ImageMarkupsPolyLineColor", 0x00FF0000 );
				int rgbRedactColor = GetSettingsKeyValue( settings, "ImageMarkupsRedactColor", 0x00D2FAFA );

				int lineLineStyle = GetSettingsKeyValue( settings, "ImageMarkupsLineLineStyle", 0 );
				int arrowLineStyle = GetSettingsKeyValue( settings, "ImageMarkupsArrowLineStyle", 0 );
				int ellipseLineStyle = GetSettingsKeyValue( settings, "ImageMarkupsEllipseLineStyle", 0 );
				int rectLineStyle = GetSettingsKeyValue( settings, "ImageMarkupsRectLineStyle", 0 );
				int freeLineStyle = GetSettingsKeyValue( settings, "ImageMarkupsFreeLineStyle", 0 );
				int polygonLineStyle = GetSettingsKeyValue( settings, "ImageMarkupsPolygonLineStyle", 0 );
				int polyLineLineStyle = GetSettingsKeyValue( settings, "ImageMarkupsPolyLineLineStyle", 0 );

				int rectFillMode = GetSettingsKeyValue( settings, "ImageMarkupsRectFillMode", 0 );
				int ellipseFillMode = GetSettingsKeyValue( settings, "ImageMarkupsEllipseFillMode", 0 );
				int polygonFillMode = GetSettingsKeyValue( settings, "ImageMarkupsPolygonFillMode", 0 );

				int rectFillPattern = GetSettingsKeyValue( settings, "ImageMarkupsRectFillPattern", 0 );
				int ellipseFillPattern = GetSettingsKeyValue( settings, "ImageMarkupsEllipseFillPattern", 0 );
				int polygonFillPattern = GetSettingsKeyValue( settings, "ImageMarkupsPolygonFillPattern", 0 );

				// Markup mode is always 2; paint size mode and rotation start at 3 and 0 and are
				// replaced only below.
				int markupMode = 2;
				int paintSizeMode = 3;
				int paintRotate = 0;

				///
				/// Determine of the user has settings for image mode paint
				///
				string m_sessionKey = settings.get_SectionKey("ImageSettings", "SettingsSessionKey");
				// Stored paint size and rotation apply only when the SettingsSessionKey saved with
				// them equals the current session ID, so values from an earlier session fall back
				// to 3 and 0. An empty stored key never matches.
				if( m_sessionKey.Length > 0 && (m_sessionKey == Session.SessionID) )
				{
					paintSizeMode = GetSettingsKeyValue( settings, "ImageMarkupsPaintSizeMode", 3 );
					paintRotate = GetSettingsKeyValue( settings, "ImageMarkupsRotate", 0 );
				}

				// Each line is a JavaScript assignment to a global, formatted with the shared
				// culture; integers need no quoting.
				setDefaultMarkupProps.Append("m_nLineSize = " + lineSize.ToString( culture ) + ";\n");
				setDefaultMarkupProps.Append("m_nArrowSize = " + arrowSize.ToString( culture ) + ";\n");
				setDefaultMarkupProps.Append("m_nRectLineSize = " + rectLineSize.ToString( culture ) + ";\n");
				setDefaultMarkupProps.Append("m_nEllipseLineSize = " + ellipseLineSize.ToString( culture ) + ";\n");
				setDefaultMarkupProps.Append("m_nPolyLineSize = " + polyLineSize.ToString( culture ) + ";\n");
				setDefaultMarkupProps.Append("m_nPolygonLineSize = " + polygonLineSize.ToString( culture ) + ";\n");
				setDefaultMarkupProps.Append("m_nFreeLineSize = " + freeLineSize.ToString( culture ) + ";\n");
				setDefaultMarkupProps.Append("m_rgbLineColor = " + rgbLineColor.ToString( culture ) + ";\n");
				setDefaultMarkupProps.Append("m_rgbArrowColor = " + rgbArrowColor.ToString( culture ) + ";\n");
				setDefaultMarkupProps.Append("m_rgbHiliteColor = " + rgbHiliteColor.ToString( culture ) + ";\n");
				setDefaultMarkupProps.Append("m_rgbRectColor = " + rgbRectColor.ToString( culture ) + ";\n");
				setDefaultMarkupProps.Append("m_rgbRectAreaColor = " + rgbRectAreaColor.ToString( culture ) + ";\n");
				setDefaultMarkupProps.Append("m_rgbEllipseColor = " + rgbEllipseColor.ToString( culture ) + ";\n");
				setDefaultMarkupProps.Append("m_rgbEllipseAreaColor = " + rgbEllipseAreaColor.ToString( culture ) + ";\n");
				setDefaultMarkupProps.Append("m_rgbPolyLineColor = " + rgbPolyLineColor.ToString( culture ) + ";\n");
				setDefaultMarkupProps.Append("m_rgbPolygonColor = " + rgbPolygonColor.ToString( culture ) + ";\n");
				setDefaultMarkupProps.Append("m_rgbPolygonAreaColor = " + rgbPolygonAreaColor.ToString( culture ) + ";\n");
				setDefaultMarkupProps.Append("m_rgbFreeHandColor = " + rgbFreeHandColor.ToString( culture ) + ";\n");
				setDefaultMarkupProps.Append("m_rgbRedactColor = " + rgbRedactColor.ToString( culture ) + ";\n");
				setDefaultMarkupProps.Append("m_nLineLineStyle = " + lineLineStyle.ToString( culture ) + ";\n");
				setDefaultMarkupProps.Append("m_nArrowLineStyle = " + arrowLineStyle.ToString( culture ) + ";\n");
				setDefaultMarkupProps.Append("m_nEllipseLineStyle = " + ellipseLineStyle.ToString( culture ) + ";\n");
				setDefaultMarkupProps.Append("m_nRectLineStyle = " + rectLineStyle.ToString( culture ) + ";\n");
				setDefaultMarkupProps.Append("m_nFreeLineStyle = " + freeLineStyle.ToString( culture ) + ";\n");
				setDefaultMarkupProps.Append("m_nPolyLineLineStyle = " + polyLineLineStyle.ToString( culture ) + ";\n");
				setDefaultMarkupProps.Append("m_nPolygonLineStyle = " + polygonLineStyle.ToString( culture ) + ";\n");
				setDefaultMarkupProps.Append("m_nRectFillMode = " + rectFillMode.ToString( culture ) + ";\n");
				setDefaultMarkupProps.Append("m_nEllipseFillMode = " + ellipseFillMode.ToString( culture ) + ";\n");
				setDefaultMarkupProps.Append("m_nPolygonFillMode = " + polygonFillMode.ToString( culture ) + ";\n");
				setDefaultMarkupProps.Append("m_nRectFillPattern = " + rectFillPattern.ToString( culture ) + ";\n");
				setDefaultMarkupProps.Append("m_nEllipseFillPattern = " + ellipseFillPattern.ToString( culture ) + ";\n");
				setDefaultMarkupProps.Append("m_nPolygonFillPattern = " + polygonFillPattern.ToString( culture ) + ";\n");
				setDefaultMarkupProps.Append("m_nMarkupMode = " + markupMode.ToString( culture ) + ";\n");
				setDefaultMarkupProps.Append("m_nPaintSizeMode = " + paintSizeMode.ToString( culture ) + ";\n");
				setDefaultMarkupProps.Append("m_nRotate = " + paintRotate.ToString( culture ) + ";\n");
			}

			setDefaultMarkupProps.Append("}\n");

			//generate permissions
			StringBuilder setupPerms = new StringBuilder();
			setupPerms.Append("\nfunction SetupPerms()\n{\n");

			SLTMain.Permissions permissions = m_CaseInfo.Permissions();

			bool bCanViewImages = permissions.HasRight( SLTMain.RemotePermissionEnum.rpViewImage );
			bool bAnnotationsFilter = permissions.HasRight( SLTMain.RemotePermissionEnum.remImageMarkupFilter );
			bool bCanViewMarkups = permissions.HasRight( SLTMain.RemotePermissionEnum.remImageMarkupView );
			bool bBurnInMarkups = permissions.HasRight( SLTMain.RemotePermissionEnum.remImageMarkupPrint );
			bool bCanMarkup = permissions.HasRight( SLTMain.RemotePermissionEnum.remImageMarkup);
			bool bLockAnnotations = permissions.HasRight( SLTMain.RemotePermissionEnum.remImageMarkupLock );
			bool bScanMaster = permissions.HasRight( SLTMain.RemotePermissionEnum.remScanInterrogatoryMaster );

			// Both flags start false, so a user without the view-image right (level 0) gets
			// neither markup viewing nor editing.
			bool bCanMarkupReal = false;
			bool bCanViewMarkupsReal = false;

			//set default to neither
			int userLevel = -1;

			//if no viewimages, set level to 0 (nothing)
			if( bCanViewImages == false )
			{
				userLevel = 0;
			}
			//if hehas markup rights, set level to 1 (view object, view images, view markups)
			//or 2 (view object, view images, view markups, burn in)
			else if( bBurnInMarkups || bCanMarkup )
			{
				// Burn-in or markup right: burn-in gives level 2 and markup alone gives level 1,
				// and both may view and edit markups. Example: markup plus print rights gives
				// level 2 with both flags true.
				if( bBurnInMarkups )
					userLevel = 2;
				else
					userLevel = 1;

				bCanViewMarkupsReal = true;
				bCanMarkupReal = true;
			}
			//no markup rights , but has viewimagerights
			//so check markupviewrights and 
			//if he has scan property, set level 4 (view object, view images, view markups, no burn, edit scan question)
			//else set level 3 (view object, view images, view markups, no burn)
			else if( bCanViewImages == true && //just for clarity
				bCanMarkup == false &&
				bBurnInMarkups == false )
			{
				// Reached with view rights and neither markup nor burn-in. The scan master right
				// alone grants editing (level 4); otherwise markups are view only (level 3).
				if( bScanMaster )
				{
					userLevel = 4;
					bCanMarkupReal = true;
				}
				else
				{
					userLevel = 3;
					bCanMarkupReal = false;
				}
				bCanViewMarkupsReal = true;
			}

			//if this statement is true, then we allowed a case that
			//we didn't cover above.  Instead of throwing an error
			//or creating exceptions, warn in the trace and set
			//defaults here
			if( userLevel == -1 )
			{
				// The fallback turns markup or burn-in rights into level 1 without markup viewing
				// and anything else into level 3 with viewing; editing is off in both.
				WriteTrace("A permission set was not able to be turned into a user level");
				if( bBurnInMarkups || bCanMarkup )
				{
					userLevel = 1;
					bCanViewMarkupsReal = false;
				}
				else
				{
					userLevel = 3;
					bCanViewMarkupsReal = true;
				}
				bCanMarkupReal = false;
			}

			//handle special image here since it overrides
			//any image markup settings
			if( this.m_Imaging.ImageData.m_bIsSpecialImage )
			{
				//mark image as unviewable
				bCanViewMarkupsReal = false;
				bCanMarkupReal = false;
			}

			// bool.ToString gives True or False, lowered here to the JavaScript literals true and
			// false. The special-image check above runs after every level is set, so it wins:
			// markup viewing and editing are off, while view-image and burn-in are still emitted
			// from the raw rights.
			setupPerms.Append("m_bCanViewMarkups = " + bCanViewMarkupsReal.ToString().ToLower( culture ) + ";\n");
			setupPerms.Append("m_bCanMarkup = " + bCanMarkupReal.ToString().ToLower( culture ) + ";\n");
			setupPerms.Append("m_bCanViewImages = " + bCanViewImages.ToString().ToLower( culture ) + ";\n");
			setupPerms.Append("m_bBurnInMarkups = " + bBurnInMarkups.ToString().ToLower( culture ) + ";\n");
			setupPerms.Append("}\n");

			//put out username
			StringBuilder sName = new StringBuilder();
			sName.Append("\nfunction UserName()\n{\n");

			sName.Append("var userName;\n");
			// The user name is escaped with JavaScriptStringEncode before it goes into a
			// double-quoted JavaScript string.
			sName.Append("userName = \"" + HttpUtility.JavaScriptStringEncode( m_CaseInfo.UserName ) + "\";\n");
			sName.Append("return userName;\n");

			sName.Append("}\n");

			//put out url path to getimage.aspx
			StringBuilder sGetImagePath = new StringBuilder();
			sGetImagePath.Append("\nfunction GetImageASPXLOC()\n{\n");

			string sImagePath = Request.Url.ToString();
			// Cuts the request URL just before ImageView.aspx and appends GetImage.aspx, dropping
			// any query string. Example: a URL ending in /app/ImageView.aspx?documentId=7 becomes
			// .../app/GetImage.aspx. The URL must contain ImageView.aspx in exactly this case;
			// otherwise IndexOf returns -1 and Substring throws.
			sImagePath = sImagePath.Substring( 0, sImagePath.IndexOf("ImageView.aspx") );
			sImagePath += "GetImage.aspx";

			sGetImagePath.Append("return \"" + sImagePath + "\";\n");

			sGetImagePath.Append("}\n");

			//translate my stringbuilders into literals
			StringBuilder totalBuilder = new StringBuilder();
			// The append order keeps every function between the opening and closing script tags.
			totalBuilder.Append( markUpDeclare );
			totalBuilder.Append( getTotalPages );
			totalBuilder.Append( setDefaultMarkupProps );
			totalBuilder.Append( setupPerms );
			totalBuilder.Append( sName );
			totalBuilder.Append( sGetImagePath );
			totalBuilder.Append( propertyScript );

			//render the form stuff and clear for imagesdir
			fForm.Controls.Add( new LiteralControl( totalBuilder.ToString() ) );

			// A second block is needed because GetImagesDir is VBScript; it sets m_sImgsDir to the
			// physical path that Server.MapPath gives for the images folder.
			StringBuilder markUpDeclare2 = new StringBuilder();
			StringBuilder propertyScript2 = new StringBuilder();
			StringBuilder getImagesDir = new StringBuilder();

			markUpDeclare2.Append("\n<script language=\"vbscript\" type=\"text/vbscript\">\n<!--\n");
			getImagesDir.Append("\nSub GetImagesDir\n");
			getImagesDir.Append("m_sImgsDir = \"" + Server.MapPath("images\\") + "\"\n" );
			getImagesDir.Append("End Sub\n");					
			propertyScript2.Append("\n-->\n</script>\n");			

			StringBuilder totalBuilder2 = new StringBuilder();
			totalBuilder2.Append( markUpDeclare2 );
			totalBuilder2.Append( getImagesDir );
			totalBuilder2.Append( propertyScript2 );
			
			fForm.Controls.Add( new LiteralControl( totalBuilder2.ToString() ) );

		}

		/// <summary>
		/// Handles an annotation enumeration callback from the imaging control for one annotation
		/// handle: a locked annotation is unlocked, and an unlocked one is left as it is.
		/// </summary>
		private void m_Image_DLeadEvents_Event_AnnEnumerate(int hObject)
		{
			WriteTrace("DebugMsg", "AnnEnumerate");

			TalsaZa.LEADClass imageObject = this.GetImaging().LeadOcx;

			if( imageObject.AnnGetLocked(hObject) )
			{
				imageObject.AnnUnlock( hObject, "<ANNOTATION_UNLOCK_KEY>" );
			}
		}

		/// <summary>
		/// Returns the page count the imaging engine reports for sImgFile; a nonzero return from
		/// GetFileInfo counts as failure, and the file is then treated as one page.
		/// </summary>
		private int GetNumMultiPages(string sImgFile)
		{
			TalsaZa.LEADClass imageObject = m_Imaging.LeadOcx;

			//LoadFileInfo will not work on TIFs which are
			//created by scanning software...  This is a bug in LEAD
			//using the vb workaround which uses
			//the GetFileInfo function.  This seems
			//to force the LEADTOOL engine to
			//laod the richest fileinfo structure.
			short nRet = imageObject.GetFileInfo(sImgFile, 0, 1);
			if(nRet != 0)
			{
				return 1;
			}

			return imageObject.InfoTotalPages;
		}

		#endregion //Private Methods

		#region Overriden Methods
		/// <summary>
		/// Runs on every postback and stores the four geometry text boxes under the FloatingView
		/// section of the current user's case settings. Case info is read straight from session
		/// because m_CaseInfo is not filled on postback. If it is missing, the
		/// NullReferenceException lands in Page_Load's catch and sets CancelProcessing.
		/// </summary>
		private void SaveFloatingView()
		{
			SLTMain.CaseInformation caseInfo = Session["caseinfo"] as SLTMain.CaseInformation;
			SLTMain.Settings settings = caseInfo.SettingsCase( User.Identity.Name );
			settings.set_SectionKey("FloatingView", "ImageWidth", imageViewerWidth.Text);
			settings.set_SectionKey("FloatingView", "ImageHeight", imageViewerHeight.Text);
			settings.set_SectionKey("FloatingView", "ImageX", imageViewerX.Text);
			settings.set_SectionKey("FloatingView", "ImageY", imageViewerY.Text);
		}

		protected override void OnInit(EventArgs e)
		{
			WriteTrace( "In ImageView's OnInit" );

			InitializeComponent();
			base.OnInit(e);
		}
		#endregion //Overriden Methods

		#region IWebForm
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{

		}
		#endregion
	}

	/// <summary>
	/// Answers hidden-form postbacks from the case tree, with the action name in source choosing
	/// the reply. Each reply is a tiny HTML page loading js/caseTree.js whose body onload calls a
	/// function on window.parent, followed by Response.End. SortTranscript checks only for
	/// modification; the other actions are refused first if the lock file is held, then if
	/// SwCase.xml changed since caseTreeLoadedTime. A non-postback load only verifies session
	/// state.
	/// </summary>
	public class GetSwCaseXmlFileInfo : Midania.Web.UI.PageBase
	{
		protected System.Web.UI.HtmlControls.HtmlForm GetSwCaseXmlFileInfoForm;
		protected System.Web.UI.HtmlControls.HtmlInputHidden source;
		protected System.Web.UI.HtmlControls.HtmlInputHidden caseTreeLoadedTime;
		protected System.Web.UI.HtmlControls.HtmlInputHidden isRename;
		protected System.Web.UI.HtmlControls.HtmlInputHidden prevTranText;
		protected System.Web.UI.HtmlControls.HtmlInputHidden newTranText;
		protected void Page_Load(object sender, System.EventArgs e)
		{
			VerifySessionState();
			SLTMain.CaseInformation caseInfo = Session["caseinfo"] as SLTMain.CaseInformation;
			if(IsPostBack)
			{
				// isRenameTran is concatenated as a C# bool, so the client receives 'True' or
				// 'False'; in the SortTranscript branch it is always 'False', since source can't
				// equal both names.
				bool isRenameTran = false;
				if(source.Value =="RenameTranscript")
					isRenameTran = true;
	
				if(source.Value =="SortTranscript")
				{
					if(IsFileModified(caseInfo))
					{
						Response.Write("<html><head>");
						Response.Write("<script language=\"javascript\" src=\"js/caseTree.js\" type=\"text/javascript\"></script>");
						Response.Write("</head><body onload=\"window.parent.ShowMessageIfXmlFileModified('" + isRenameTran + "');\"></body></html>");
						// Response.End stops the page by throwing ThreadAbortException, so nothing
						// after it in this method runs.
						Response.End();
						return;
					}
					else
					{
						Response.Write("<html><head>");
						Response.Write("<script language=\"javascript\" src=\"js/caseTree.js\" type=\"text/javascript\"></script>");
						// prevTranText is first JavaScript-string-encoded for the quoted argument,
						// then HTML-attribute-encoded because the call sits inside the onload
						// attribute. This order is needed because the browser decodes the
						// attribute before running the script.
						Response.Write("</head><body onload=\"window.parent.SortTranscript('" + HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(prevTranText.Value)) + "');\"></body></html>");
						Response.End();
						return;
					}
				}
					

				// Checked before modification, so a held lock is reported even when the file also
				// changed; IsSwCaseXmlLocked deletes a lock file it can open.
				if(IsSwCaseXmlLocked(caseInfo))
				{
					Response.Write("<html><head>");
					Response.Write("<script language=\"javascript\" src=\"js/caseTree.js\" type=\"text/javascript\"></script>");
					Response.Write("</head><body onload=\"window.parent.ShowMessageIfXmlFileLocked();\"></body></html>");
					Response.End();
					return;
				}
				else if(IsFileModified(caseInfo))
				{
					Response.Write("<html><head>");
					Response.Write("<script language=\"javascript\" src=\"js/caseTree.js\" type=\"text/javascript\"></script>");
					Response.Write("</head><body onload=\"window.parent.ShowMessageIfXmlFileModified('" + isRenameTran + "');\"></body></html>");
					Response.End();
					return;
				}
				// Reached only when the file is unlocked and unchanged; source values other than
				// the handled ones fall through, and the page renders normally.
				if(source.Value == "RenameTranscript")
				{
					Response.Write("<html><head>");
					Response.Write("<script language=\"javascript\" src=\"js/caseTree.js\" type=\"text/javascript\"></script>");
					Response.Write("</head><body onload=\"window.parent.RenameOldTranscript('" + HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(prevTranText.Value)) + "','" + HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(newTranText.Value)) + "');\"></body></html>");
					Response.End();
					return;
				}
				else if (source.Value == "DeleteTranscript")
				{
					Response.Write("<html><head>");
					Response.Write("<script language=\"javascript\" src=\"js/caseTree.js\" type=\"text/javascript\"></script>");
					// isRename is matched case-insensitively against "true" and written as a bare
					// JavaScript literal, so any other or empty value becomes false.
					Response.Write("</head><body onload=\"window.parent.RenameOrDeleteTranscript("+ (String.Equals(isRename.Value, "true", StringComparison.OrdinalIgnoreCase) ? "true" : "false") +");\"></body></html>");
					Response.End();
					return;
				}
				else if(source.Value  == "LoadTranscript")
				{
					Response.Write("<html><head>");
					Response.Write("<script language=\"javascript\" src=\"js/caseTree.js\" type=\"text/javascript\"></script>");
					Response.Write("</head><body onload=\"window.parent.ShowLoadTranscriptDialog();\"></body></html>");
					Response.End();
					return;
				}
			}
		}

		/// <summary>
		/// Compares the posted caseTreeLoadedTime with the last write time of SwCase.xml. The file
		/// time is round-tripped through its default string form, which drops fractions of a
		/// second, so it can equal a time posted back as text. Any difference, earlier or later,
		/// counts as modified. An unparseable caseTreeLoadedTime makes Convert.ToDateTime throw,
		/// and the FormatException leaves Page_Load.
		/// </summary>
		private bool IsFileModified(SLTMain.CaseInformation caseInfo)
		{
			string path = GetSWCaseXmlParentPath(caseInfo) + "SwCase.xml";
			DateTime lastModifiedTime = Convert.ToDateTime(File.GetLastWriteTime(path).ToString());
			if(DateTime.Compare(Convert.ToDateTime(caseTreeLoadedTime.Value),lastModifiedTime) == 0)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Builds the folder holding SwCase.xml from the case path by keeping everything before the
		/// first \Cases\ (matched in any case) and adding \CaseData\&lt;Title&gt;\Profiles\All
		/// Users\. Example: path D:\Data\Cases\c1 with title T1 gives
		/// D:\Data\CaseData\T1\Profiles\All Users\. A path without \Cases\ makes IndexOf return -1
		/// and Remove throw.
		/// </summary>
		private string GetSWCaseXmlParentPath(SLTMain.CaseInformation caseInfo)
		{
			StringBuilder filePath = new StringBuilder();
			filePath.Append(caseInfo.Path.Remove(caseInfo.Path.IndexOf(@"\Cases\", StringComparison.OrdinalIgnoreCase)));
			filePath.Append(@"\CaseData\");
			filePath.Append(caseInfo.Title);
			filePath.Append(@"\Profiles\All Users\");
			return filePath.ToString();
		}

		/// <summary>
		/// The lock is the file SwCase.swlk beside SwCase.xml, and no file means unlocked. If it
		/// exists, opening it for append tests whether another process still holds it. When the
		/// open, close and delete all succeed, the lock file is removed and false is returned; any
		/// exception from them returns true.
		/// </summary>
		private bool IsSwCaseXmlLocked(SLTMain.CaseInformation caseInfo)
		{
			string filePath = GetSWCaseXmlParentPath(caseInfo) + "SwCase.swlk";
			FileStream fs;
			bool locked;
			if(File.Exists(filePath))
			{
				try
				{
					fs = File.Open(filePath, FileMode.Append);
					fs.Close();
					//Delete the lock file
					File.Delete(filePath);
					locked = false;
				}
				catch (Exception)
				{
					locked = true;
				}
			}
			else
			{
				return false;
			}
			return locked;
		}
	}
}
