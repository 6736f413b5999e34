namespace TalsaZa
{
	/// <summary>
	/// These numbers are file type codes passed across interop. Adding a member between implicit
	/// values renumbers everything after it, so new entries go at the end or get an explicit value.
	/// </summary>
	public enum FileConstants
	{
		// File types
		FILE_PCX											= 1,
		FILE_GIF											= 2,
		FILE_TIF											= 3,
		FILE_TGA											= 4,
		FILE_CMP											= 5,
		FILE_BMP											= 6,
		FROM_BUFFER											= 7,// used as FileType in L_LoadBitmap
		/// <summary>
		/// The value 8 is skipped, so FROM_BUFFER (7) and FILE_BITMAP (9) are not adjacent.
		/// </summary>
		FILE_BITMAP											= 9,// used as FileType in L_SaveBitmap (same as FILE_BMP)
		FILE_JFIF											= 10,
		FILE_JTIF											= 11,
		FILE_BIN											= 12,
		FILE_HANDLE											= 13,
		FILE_OS2											= 14,
		FILE_WMF											= 15,
		FILE_EPS											= 16,
		FILE_TIFLZW											= 17,
		FILE_LEAD											= 20,	// L_LoadFile and L_GetFileInfo only
		
		FILE_LEAD1JFIF										= 21,   // used as FileType in L_TwainSelectAcq 
																	// to specify acquisition output type
		FILE_LEAD1JTIF										= 22,
		FILE_LEAD2JFIF										= 23,
		FILE_LEAD2JTIF										= 24,
		FILE_CCITT											= 25,	
		FILE_LEAD1BIT										= 26,
		FILE_CCITT_GROUP3_1DIM								= 27,
		FILE_CCITT_GROUP3_2DIM								= 28,
		FILE_CCITT_GROUP4									= 29,
		FILE_LEAD_NOLOSS									= 30,   // used as FileType in L_TwainSelectAcq
		// to specify acquisition output type

		FILE_CALS											= 50,
		FILE_MAC											= 51,	// same as FILE_MACPAINT
		FILE_IMG											= 52,	// same as FILE_GEM
		FILE_MSP											= 53,
		FILE_WPG											= 54,
		FILE_RAS											= 55,	// same as FILE_SUN
		FILE_PCT											= 56,	// same as FILE_PICT
		FILE_PCD											= 57,
		FILE_DXF											= 58,	// LOADDXF.DLL
		FILE_AVI											= 59,	// extract a frame from AVI into a memory buffer and load it
		FILE_WAV											= 60,	// play a wav file ( retern -1).
		FILE_FLI											= 61,   // extract a frame from a FLIC file into a memory buffer and load it
		FILE_CGM											= 62,
		FILE_EPSTIFF										= 63,
		FILE_EPSWMF											= 64,
		FILE_CMPNOLOSS										= 65,
		FILE_FAX_G3_1D										= 66,	// if Fax engine is licensed, use Fax as FileType to specify output type
		FILE_FAX_G3_2D										= 67,
		FILE_FAX_G4											= 68,
		FILE_WFX_G3_1D										= 69,
		FILE_WFX_G4											= 70,
		FILE_ICA_G3_1D										= 71,
		FILE_ICA_G3_2D										= 72,
		FILE_ICA_G4											= 73,
		FILE_OS2_2											= 74,
		FILE_PNG											= 75,   // Requires CMPEG20.DLL
		FILE_PSD											= 76,	// Requires PSD20.DLL
		FILE_RAWICA_G3_1D									= 77,
		FILE_RAWICA_G3_2D									= 78,
		FILE_RAWICA_G4										= 79,
		
		FILE_FPX											= 80, // if FPX engine is licensed, use FileConstants.FPX as FileType to support Save FlashPix (FPX) format.
		// When saving FPX-TIFF with the use of FILETYPE_TIF type, make sure that you use the 
		// PIX_COLOR_RGB, 32 bits per pixel and PreserveColorTable set to FALSE.
		// Only use PreserveColorTable set to TRUE if your image was once an FPX (not FPX-TIFF) image, 
		// so that the color table contains the FPX data.
		FILE_FPX_SINGLE_COLOR								= 81, // single color TIFF
		FILE_FPX_JPEG										= 82, // JPEG color TIFF
		FILE_FPX_JPEG_QFACTOR								= 83, // JPEG color TIFF with QFactor;also requires setting the FPX options
		// using L_SetJPEGQFactor and L_SetJPEGWVQTables
		
		FILE_BMP_RLE										= 84,
		FILE_TIF_CMYK										= 85,
		FILE_TIFLZW_CMYK									= 86,
		FILE_TIF_PACKBITS									= 87,
		FILE_TIF_PACKBITS_CMYK								= 88,
		FILE_DICOM_GRAY										= 89,
		FILE_DICOM_COLOR									= 90,
		FILE_WIN_ICO										= 91,
		FILE_WIN_CUR										= 92,
		FILE_TIF_YCC										= 93,
		FILE_TIFLZW_YCC										= 94,
		FILE_TIF_PACKBITS_YCC								= 95,
		FILE_EXIF											= 96, // If TIFF extension is licensed, supports EXIF file format for LOAD/SAVE
		FILE_EXIF_YCC										= 97,
		FILE_EXIF_JPEG										= 98,
		FILE_AWD											= 99,
		FILE_FASTEST										= 100,
		/// <summary>
		/// Members without an explicit value count up from FILE_FASTEST (100), so this one is 101.
		/// </summary>
		FILE_EXIF_JPEG_411,
		FILE_PBM_ASCII,
		FILE_PBM_BINARY,
		FILE_PGM_ASCII,
		FILE_PGM_BINARY,
		FILE_PPM_ASCII,
		FILE_PPM_BINARY,					// 107
		FILE_CUT,
		FILE_XPM,
		FILE_XBM,
		FILE_IFF_ILBM,
		FILE_IFF_CAT,
		FILE_XWD,
		FILE_CLP,							// 114
		FILE_JBIG,
		FILE_EMF,
		FILE_ICA_IBM_MMR,
		FILE_RAWICA_IBM_MMR,
		FILE_ANI,
		FILE_ANI_RLE,
		FILE_LASERDATA,
		FILE_INTERGRAPH_RLE,
		FILE_INTERGRAPH_VECTOR,
		FILE_DWG,							// 124
		FILE_DICOM_RLE_GRAY,
		FILE_DICOM_RLE_COLOR,
		FILE_DICOM_JPEG_GRAY,
		FILE_DICOM_JPEG_COLOR,
		FILE_CALS4,
		FILE_CALS2,
		FILE_CALS3,
		FILE_XWD10,
		FILE_XWD11,
		FILE_FLC,							// 134
		FILE_KDC,
		FILE_DRW,
		FILE_PLT,
		FILE_TIF_CMP,
		FILE_TIF_JBIG,
		FILE_TIF_DXF,
		FILE_TIF_UNKNOWN,
		FILE_SGI,
		FILE_SGI_RLE,
		FILE_VECTOR_DUMP,					// 144

		/// <summary>
		/// The value 145 is skipped and the count restarts here at 146.
		/// </summary>
		FILE_RAS_PDF						= 146, // LMPDF20.DLL
		FILE_RAS_PDF_G3_1D,
		FILE_RAS_PDF_G3_2D,
		FILE_RAS_PDF_G4,
		FILE_RAS_PDF_JPEG,
		FILE_RAS_PDF_JPEG_422,
		FILE_RAS_PDF_JPEG_411,
		FILE_RAW,
		FILE_RASTER_DUMP,
		FILE_TIFF_CUSTOM,

		/// <summary>
		/// This continues the count from FILE_TIFF_CUSTOM (155), so it is 156.
		/// </summary>
		FILE_RAW_RGB,
		FILE_RAW_RLE4,
		FILE_RAW_RLE8,
		FILE_RAW_BITFIELDS,
		FILE_RAW_PACKBITS,
		FILE_RAW_JPEG,
		/// <summary>
		/// The count from 146 would also reach 162 here, and FILE_RAW_CCITT shares that value, so
		/// the two names are interchangeable.
		/// </summary>
		FILE_FAX_G3_1D_NOEOL				= 162,
		FILE_RAW_CCITT						= 162,
		/// <summary>
		/// The count continues after the shared 162, so this is 163.
		/// </summary>
		FILE_JP2,					// 163
		FILE_J2K,
		FILE_CMW,
		FILE_TIF_J2K,
		FILE_TIF_CMW,
		FILE_MRC, // Mixed Raster Content format
		FILE_GERBER,
		FILE_WBMP,
		FILE_JFIF_LAB,
		FILE_LEAD1JFIF_LAB,
		/// <summary>
		/// This ends the run at 173.
		/// </summary>
		FILE_LEAD2JFIF_LAB,

		/// <summary>
		/// The value restarts at 200, leaving 174 to 199 unused.
		/// </summary>
		FILE_AMI_PRO_20						= 200,
		FILE_AMI_PRO_30,
		FILE_ASCII_SMART,
		FILE_ASCII_STANDARD,
		FILE_ASCII_STANDARD_DOS,
		FILE_ASCII_STRIPPED,
		FILE_DBASE_IV_10,
		FILE_DCA_RFT,
		FILE_DCA_RFT_DW_5,
		FILE_EXCEL_MAC,
		FILE_EXCEL_30,
		FILE_EXCEL_40,
		FILE_EXCEL_50,
		FILE_EXCEL_OFFICE97,
		FILE_FRAMEMAKER,
		FILE_HTML_20,
		FILE_HTML_EDITOR_20,
		FILE_HTML_NETSCAPE_20,
		FILE_INTERLEAF,
		FILE_LOTUS123,
		FILE_LOTUS_WORD_PRO,
		FILE_MULTIMATE_ADV_II,
		FILE_POSTSCRIPT,
		FILE_PROFESSIONAL_WRITE_20,
		FILE_PROFESSIONAL_WRITE_22,
		FILE_QUATTRA_PRO,
		FILE_RTF,
		FILE_RTF_MAC,
		FILE_RTF_WORD_60,
		FILE_WINDOWS_WRITE,
		FILE_WORD_WINDOWS_2X,
		FILE_WORD_WINDOWS_60,
		FILE_WORD_OFFICE97,
		FILE_WORDPERFECT_DOS_42,
		FILE_WORDPERFECT_WINDOWS,
		FILE_WORDPERFECT_WINDOWS_60,
		FILE_WORDPERFECT_WINDOWS_61,
		FILE_WORDPERFECT_WINDOWS_7X,
		FILE_WORDSTAR_WINDOWS_1X,
		FILE_WORKS,
		FILE_XDOC,

		/// <summary>
		/// The pinned 241 matches the count from 200, which ends with FILE_XDOC at 240, so there is
		/// no gap here.
		/// </summary>
		FILE_MOV							= 241, // L_FFMPEG.DLL
		FILE_MIDI,
		FILE_MPEG1,
		FILE_AU,
		FILE_AIFF,
		FILE_MPEG2,
		FILE_SVG,
		FILE_NITF,
		FILE_PTOCA,
		FILE_SCT,
		FILE_PCL,
		FILE_AFP,
		FILE_ICA_UNCOMPRESSED,
		FILE_RAWICA_UNCOMPRESSED,
		FILE_SHP,
		FILE_SMP,
		FILE_SMP_G3_1D,
		FILE_SMP_G3_2D,
		FILE_SMP_G4,
		FILE_VWPG,
		FILE_CMX,
		FILE_TGA_RLE,
		FILE_KDC_120,
		FILE_KDC_40,
		FILE_KDC_50,
		FILE_DCS,
		FILE_PSP,
		FILE_PSP_RLE,
		FILE_TIFX_JBIG,
		FILE_TIFX_JBIG_T43,
		FILE_TIFX_JBIG_T43_ITULAB,
		FILE_TIFX_JBIG_T43_GS,
		FILE_TIFX_FAX_G4,
		FILE_TIFX_FAX_G3_1D,
		FILE_TIFX_FAX_G3_2D,
		/// <summary>
		/// The implicit count from 241 makes this the last member, at 276.
		/// </summary>
		FILE_TIFX_JPEG
	}
}
