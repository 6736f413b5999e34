/*
 * Defines integer enumerations that name options and results: metadata comment fields, contour and
 * signed-to-unsigned choices, copy and document-cleanup flags, drawing modes, edge detectors, and
 * painted transition effects. There are only constants here, with no methods and no state. Three
 * kinds of member appear: consecutive choices starting at 0 or 1, power-of-two bits whose values
 * combine with bitwise OR (DOT_ALLFLAGS is such a combination), and marker names such as _FIRST,
 * _LAST, _MAX and _CLASS that reuse another member's value to mark the edge of a range. Because
 * markers share values with real members, C# rejects both names as case labels in one switch, and
 * Enum.ToString may print either name.
 */
namespace TalsaZa {
    
    
    /// <summary>
    /// Numbers metadata comment fields consecutively from 0 through 244. Every member has an
    /// explicit value, so moving a line does not renumber anything, but inserting a member with an
    /// existing number creates a new alias. Two names are markers: CMNT_IPTC_FIRST shares 181 with
    /// CMNT_IPTC_VERSION, and CMNT_LAST shares 244 with CMNT_GPSDIFFERENTIAL. A loop from 0 to
    /// (int)CMNT_LAST inclusive visits 245 values, and each value has at least one name.
    /// </summary>
    public enum CommentConstants {
        
        /// <summary>
        /// Zero is a real field here, so default(CommentConstants) and an unassigned field of this
        /// type both read as CMNT_SZARTIST, not as "no field".
        /// </summary>
        CMNT_SZARTIST = 0,
        
        CMNT_SZCOPYRIGHT = 1,
        
        CMNT_SZDATETIME = 2,
        
        CMNT_SZDESC = 3,
        
        CMNT_SZHOSTCOMP = 4,
        
        CMNT_SZMAKE = 5,
        
        CMNT_SZMODEL = 6,
        
        CMNT_SZNAMEOFDOC = 7,
        
        CMNT_SZNAMEOFPAGE = 8,
        
        CMNT_SZSOFTWARE = 9,
        
        CMNT_SZPATIENTNAME = 10,
        
        CMNT_SZPATIENTID = 11,
        
        CMNT_SZPATIENTBIRTHDATE = 12,
        
        CMNT_SZPATIENTSEX = 13,
        
        CMNT_SZSTUDYINSTANCE = 14,
        
        CMNT_SZSTUDYDATE = 15,
        
        CMNT_SZSTUDYTIME = 16,
        
        CMNT_SZSTUDYREFERRINGPHYSICIAN = 17,
        
        CMNT_SZSERIESMODALITY = 18,
        
        CMNT_SZSERIESID = 19,
        
        CMNT_SZSERIESNUMBER = 20,
        
        CMNT_EXIFVERSION = 21,
        
        CMNT_SZDATETIMEORIGINAL = 22,
        
        CMNT_SZDATETIMEDIGITIZED = 23,
        
        CMNT_SHUTTERSPEEDVALUE = 24,
        
        CMNT_APERTURE = 25,
        
        CMNT_BRIGHTNESS = 26,
        
        CMNT_EXPOSUREBIAS = 27,
        
        CMNT_MAXAPERTURE = 28,
        
        CMNT_SUBJECTDISTANCE = 29,
        
        CMNT_METERINGMODE = 30,
        
        CMNT_LIGHTSOURCE = 31,
        
        CMNT_FLASH = 32,
        
        CMNT_FOCALLENGTH = 33,
        
        CMNT_EXPOSURETIME = 34,
        
        CMNT_FNUMBER = 35,
        
        CMNT_MAKERNOTE = 36,
        
        CMNT_USERCOMMENT = 37,
        
        CMNT_SZSUBSECTIME = 38,
        
        CMNT_SZSUBSECTIMEORIGINAL = 39,
        
        CMNT_SZSUBSECTIMEDIGITIZED = 40,
        
        /// <summary>
        /// GPS-prefixed members are split into two runs: 41 through 67, and then 241 through 244
        /// near the end. A range test on 41..67 alone misses CMNT_GPSPROCESSINGMETHOD,
        /// CMNT_GPSAREAINFORMATION, CMNT_GPSDATESTAMP and CMNT_GPSDIFFERENTIAL.
        /// </summary>
        CMNT_GPSVERSIONID = 41,
        
        CMNT_GPSLATITUDEREF = 42,
        
        CMNT_GPSLATITUDE = 43,
        
        CMNT_GPSLONGITUDEREF = 44,
        
        CMNT_GPSLONGITUDE = 45,
        
        CMNT_GPSALTITUDEREF = 46,
        
        CMNT_GPSALTITUDE = 47,
        
        CMNT_GPSTIMESTAMP = 48,
        
        CMNT_GPSSATELLITES = 49,
        
        CMNT_GPSSTATUS = 50,
        
        CMNT_GPSMEASUREMODE = 51,
        
        CMNT_GPSDOP = 52,
        
        CMNT_GPSSPEEDREF = 53,
        
        CMNT_GPSSPEED = 54,
        
        CMNT_GPSTRACKREF = 55,
        
        CMNT_GPSTRACK = 56,
        
        CMNT_GPSIMGDIRECTIONREF = 57,
        
        CMNT_GPSIMGDIRECTION = 58,
        
        CMNT_GPSMAPDATUM = 59,
        
        CMNT_GPSDESTLATITUDEREF = 60,
        
        CMNT_GPSDESTLATITUDE = 61,
        
        /// <summary>
        /// The name is used exactly as declared. Any code that refers to this member must spell it
        /// this way.
        /// </summary>
        CMNT_GPSDESTLONGITUDERE = 62,
        
        CMNT_GPSDESTLONGITUDE = 63,
        
        CMNT_GPSDESTBEARINGREF = 64,
        
        CMNT_GPSDESTBEARING = 65,
        
        CMNT_GPSDESTDISTANCEREF = 66,
        
        CMNT_GPSDESTDISTANCE = 67,
        
        /// <summary>
        /// FPX-prefixed members form one unbroken run from 68 through 157, which is 90 values.
        /// CMNT_SUPPORTEDFLASHPIXVERSION follows at 158 without the prefix, so a prefix-based range
        /// ends at 157.
        /// </summary>
        CMNT_FPXTITLE = 68,
        
        CMNT_FPXSUBJECT = 69,
        
        CMNT_FPXAUTHOR = 70,
        
        CMNT_FPXKEYWORDS = 71,
        
        CMNT_FPXCOMMENTS = 72,
        
        CMNT_FPXOLETEMPLATE = 73,
        
        CMNT_FPXLASTAUTHOR = 74,
        
        CMNT_FPXREVNUMBER = 75,
        
        CMNT_FPXEDITTIME = 76,
        
        CMNT_FPXLASTPRINTED = 77,
        
        CMNT_FPXCREATEDTM = 78,
        
        CMNT_FPXLASTSAVEDTM = 79,
        
        CMNT_FPXPAGECOUNT = 80,
        
        CMNT_FPXWORDCOUNT = 81,
        
        CMNT_FPXCHARCOUNT = 82,
        
        CMNT_FPXTHUMBNAIL = 83,
        
        CMNT_FPXAPPNAME = 84,
        
        CMNT_FPXSECURITY = 85,
        
        CMNT_FPXFILESOURCE = 86,
        
        CMNT_FPXSCENETYPE = 87,
        
        CMNT_FPXCREATIONPATH = 88,
        
        CMNT_FPXNAMEMANRELEASE = 89,
        
        CMNT_FPXUSERDEFINEDID = 90,
        
        CMNT_FPXORIGINALSHARPNESSAPPROXIMATION = 91,
        
        CMNT_FPXCOPYRIGHT = 92,
        
        CMNT_FPXLEGALBROKERFORORIGIMAGE = 93,
        
        CMNT_FPXLEGALBROKERFORDIGITALIMAGE = 94,
        
        CMNT_FPXAUTHORSHIP = 95,
        
        CMNT_FPXINTELLECTUALPROPNOTES = 96,
        
        CMNT_FPXTESTTARGETINTHEIMAGE = 97,
        
        CMNT_FPXGROUPCAPTION = 98,
        
        CMNT_FPXCAPTIONTEXT = 99,
        
        CMNT_FPXPEOPLEINTHEIMAGE = 100,
        
        CMNT_FPXTHINGSINIMAGE = 101,
        
        CMNT_FPXDATEOFORIGINALIMAGE = 102,
        
        CMNT_FPXEVENTSINTHEIMAGE = 103,
        
        CMNT_FPXPLACESINTHE = 104,
        
        CMNT_FPXCONTENTDESCRIPTIONNOTES = 105,
        
        CMNT_FPXCAMERAMANUFACTURERNAME = 106,
        
        CMNT_FPXCAMERAMODELNAME = 107,
        
        CMNT_FPXCAMERASERIALNUMBER = 108,
        
        CMNT_FPXCAPTUREDATE = 109,
        
        CMNT_FPXEXPOSURETIME = 110,
        
        CMNT_FPXFNUMBER = 111,
        
        CMNT_FPXEXPOSUREPROGRAM = 112,
        
        CMNT_FPXBRIGHTNESSVALUE = 113,
        
        CMNT_FPXEXPOSUREBIASVALUE = 114,
        
        CMNT_FPXSUBJECTDISTANCE = 115,
        
        CMNT_FPXMETERINGMODE = 116,
        
        CMNT_FPXSCENEILLUMINANT = 117,
        
        CMNT_FPXFOCALLENGTH = 118,
        
        CMNT_FPXMAXIMUMAPERATUREVALUE = 119,
        
        CMNT_FPXFLASH = 120,
        
        CMNT_FPXFLASHENERGY = 121,
        
        CMNT_FPXFLASHRETURN = 122,
        
        CMNT_FPXBACKLIGHT = 123,
        
        CMNT_FPXSUBJECTLOCATION = 124,
        
        CMNT_FPXEXPOSUREINDEX = 125,
        
        CMNT_FPXSPECIALEFFECTSOPTICALFILTER = 126,
        
        CMNT_FPXPERPICTURENOTES = 127,
        
        CMNT_FPXSENSINGMETHOD = 128,
        
        CMNT_FPXFOCALPLANEXRESOLUTION = 129,
        
        CMNT_FPXFOCALPLANEYRESOLUTION = 130,
        
        CMNT_FPXFOCALPLANERESOLUTIONUNIT = 131,
        
        CMNT_FPXSPACIALFREQUENCY = 132,
        
        CMNT_FPXCFAPATTERN = 133,
        
        CMNT_FPXSPECTRALSENSITIVITY = 134,
        
        CMNT_FPXISOSPEEDRATINGS = 135,
        
        CMNT_FPXOECF = 136,
        
        CMNT_FPXFILMBRAND = 137,
        
        CMNT_FPXFILMCATEGORY = 138,
        
        CMNT_FPXFILMSIZEX = 139,
        
        CMNT_FPXFILMSIZEY = 140,
        
        CMNT_FPXFILMSIZEUNIT = 141,
        
        CMNT_FPXFILMROLLNUMBER = 142,
        
        CMNT_FPXFILMFRAMENUMBER = 143,
        
        CMNT_FPXORIGINALSCANNEDIMAGESIZE = 144,
        
        CMNT_FPXORIGINALDOCUMENTSIZE = 145,
        
        CMNT_FPXORIGINALMEDIUM = 146,
        
        CMNT_FPXTYPEOFREFLECTIONORIGINAL = 147,
        
        CMNT_FPXSCANNERMANUFACTURERNAME = 148,
        
        CMNT_FPXSCANNERMODELNAME = 149,
        
        CMNT_FPXSCANNERSERIALNUMBER = 150,
        
        CMNT_FPXSCANSOFTWARE = 151,
        
        CMNT_FPXSCANSOFTWAREREVISIONDATE = 152,
        
        CMNT_FPXSERVICEBUREAUORGNAME = 153,
        
        CMNT_FPXSCANOPERATORID = 154,
        
        CMNT_FPXSCANDATE = 155,
        
        CMNT_FPXLASTMODIFIEDDATE = 156,
        
        CMNT_FPXSCANNERPIXELSIZE = 157,
        
        CMNT_SUPPORTEDFLASHPIXVERSION = 158,
        
        CMNT_COLORSPACE = 159,
        
        CMNT_EXPOSUREPROGRAM = 160,
        
        CMNT_SZSPECTRALSENSITIVITY = 161,
        
        CMNT_ISOSPEEDRATINGS = 162,
        
        CMNT_OPTOELECTRICCOEFFICIENT = 163,
        
        CMNT_SZRELATEDSOUNDFILE = 164,
        
        CMNT_FLASHENERGY = 165,
        
        CMNT_SPATIALFREQUENCYRESPONSE = 166,
        
        CMNT_FOCALPLANEXRESOLUTION = 167,
        
        CMNT_FOCALPLANEYRESOLUTION = 168,
        
        CMNT_SUBJECTLOCATION = 169,
        
        CMNT_EXPOSUREINDEX = 170,
        
        CMNT_SENSINGMETHOD = 171,
        
        CMNT_FILESOURCE = 172,
        
        CMNT_SCENETYPE = 173,
        
        CMNT_CFAPATTERN = 174,
        
        CMNT_SZTITLE = 175,
        
        CMNT_SZDISCLAIMER = 176,
        
        CMNT_SZWARNING = 177,
        
        CMNT_MISC = 178,
        
        CMNT_J2K_BINARY = 179,
        
        CMNT_J2K_LATIN = 180,
        
        /// <summary>
        /// Marks the lower bound of the IPTC-prefixed run, which covers 181 through 226 (46
        /// values). No member marks its upper bound, and 227 starts non-IPTC fields again. A test
        /// written only as value &gt;= CMNT_IPTC_FIRST therefore also accepts 227 through 244.
        /// </summary>
        CMNT_IPTC_FIRST = 181,
        
        /// <summary>
        /// Shares 181 with CMNT_IPTC_FIRST. Converting 181 to a string may yield either name, so
        /// compare numeric values rather than names.
        /// </summary>
        CMNT_IPTC_VERSION = 181,
        
        CMNT_IPTC_OBJECTTYPEREFERENCE = 182,
        
        CMNT_IPTC_OBJECTATTRIBUTEREFERENCE = 183,
        
        CMNT_IPTC_OBJECTNAME = 184,
        
        CMNT_IPTC_EDITSTATUS = 185,
        
        CMNT_IPTC_EDITORIALUPDATE = 186,
        
        CMNT_IPTC_URGENCY = 187,
        
        CMNT_IPTC_SUBJECTREFERENCE = 188,
        
        CMNT_IPTC_CATEGORY = 189,
        
        CMNT_IPTC_SUPPLEMENTALCATEGORY = 190,
        
        CMNT_IPTC_FIXTUREIDENTIFIER = 191,
        
        CMNT_IPTC_KEYWORDS = 192,
        
        CMNT_IPTC_CONTENTLOCATIONCODE = 193,
        
        CMNT_IPTC_CONTENTLOCATIONNAME = 194,
        
        CMNT_IPTC_RELEASEDATE = 195,
        
        CMNT_IPTC_RELEASETIME = 196,
        
        CMNT_IPTC_EXPIRATIONDATE = 197,
        
        CMNT_IPTC_EXPIRATIONTIME = 198,
        
        CMNT_IPTC_SPECIALINSTRUCTIONS = 199,
        
        CMNT_IPTC_ACTIONADVISED = 200,
        
        CMNT_IPTC_REFERENCESERVICE = 201,
        
        CMNT_IPTC_REFERENCEDATE = 202,
        
        CMNT_IPTC_REFERENCENUMBER = 203,
        
        CMNT_IPTC_DATECREATED = 204,
        
        CMNT_IPTC_TIMECREATED = 205,
        
        CMNT_IPTC_DIGITALCREATIONDATE = 206,
        
        CMNT_IPTC_DIGITALCREATIONTIME = 207,
        
        CMNT_IPTC_ORIGINATINGPROGRAM = 208,
        
        CMNT_IPTC_PROGRAMVERSION = 209,
        
        CMNT_IPTC_OBJECTCYCLE = 210,
        
        CMNT_IPTC_BYLINE = 211,
        
        CMNT_IPTC_BYLINETITLE = 212,
        
        CMNT_IPTC_CITY = 213,
        
        CMNT_IPTC_SUBLOCATION = 214,
        
        CMNT_IPTC_PROVINCE_STATE = 215,
        
        CMNT_IPTC_PRIMARYLOCATIONCODE = 216,
        
        CMNT_IPTC_PRIMARYLOCATIONNAME = 217,
        
        CMNT_IPTC_ORIGINALTRANSMISSIONREFERENCE = 218,
        
        CMNT_IPTC_HEADLINE = 219,
        
        CMNT_IPTC_CREDIT = 220,
        
        CMNT_IPTC_SOURCE = 221,
        
        CMNT_IPTC_COPYRIGHT = 222,
        
        CMNT_IPTC_CONTACT = 223,
        
        CMNT_IPTC_CAPTION = 224,
        
        CMNT_IPTC_AUTHOR = 225,
        
        /// <summary>
        /// This is the last IPTC-prefixed member. Code that bounds the IPTC run must name it
        /// explicitly, because no marker exists.
        /// </summary>
        CMNT_IPTC_LANGUAGEIDENTIFIER = 226,
        
        /// <summary>
        /// Numbering resumes with non-IPTC fields from here up to 244. A field added after 244
        /// needs CMNT_LAST moved with it, or loops bounded by CMNT_LAST will stop before the new
        /// value.
        /// </summary>
        CMNT_SUBJECTAREA = 227,
        
        CMNT_CUSTOMRENDERED = 228,
        
        CMNT_EXPOSUREMODE = 229,
        
        CMNT_WHITEBALANCE = 230,
        
        CMNT_DIGITALZOOMRATIO = 231,
        
        CMNT_FOCALLENGTHIN35MMFILM = 232,
        
        CMNT_SCENECAPTURETYPE = 233,
        
        CMNT_GAINCONTROL = 234,
        
        CMNT_CONTRAST = 235,
        
        CMNT_SATURATION = 236,
        
        CMNT_SHARPNESS = 237,
        
        CMNT_DEVICESETTINGDESCRIPTION = 238,
        
        CMNT_SUBJECTDISTANCERANGE = 239,
        
        CMNT_SZIMAGEUNIQUEID = 240,
        
        CMNT_GPSPROCESSINGMETHOD = 241,
        
        CMNT_GPSAREAINFORMATION = 242,
        
        CMNT_GPSDATESTAMP = 243,
        
        CMNT_GPSDIFFERENTIAL = 244,
        
        /// <summary>
        /// An alias, not a separate value, so CMNT_LAST always names a real field and the inclusive
        /// bound is 244.
        /// </summary>
        CMNT_LAST = 244,
    }
    
    /// CommentDelimiterConstant
    public enum CommentDelimiterConstant {
        
        /// <summary>
        /// The only member has the value 1. Nothing is named 0, so
        /// default(CommentDelimiterConstant) has no name and prints as "0".
        /// </summary>
        IPTC_SEPARATOR = 1,
    }
    
    /// ContourFilterOptions
    public enum ContourFilterOptions {
        
        /// <summary>
        /// Five consecutive choices from 0 to 4. The default value of the type is CONTOUR_THIN.
        /// </summary>
        CONTOUR_THIN = 0,
        
        CONTOUR_LINK_BLACKWHITE = 1,
        
        CONTOUR_LINK_GRAY = 2,
        
        CONTOUR_LINK_COLOR = 3,
        
        CONTOUR_APPROX_COLOR = 4,
    }
    
    /// ConvertSignedToUnsignedConstants
    public enum ConvertSignedToUnsignedConstants {
        
        /// <summary>
        /// Three consecutive choices from 0 to 2. An unset value of this type reads as
        /// SHIFT_ZERO_TO_CENTER.
        /// </summary>
        SHIFT_ZERO_TO_CENTER = 0,
        
        SHIFT_MIN_TO_ZERO = 1,
        
        SHIFT_NEG_TO_ZERO = 2,
    }
    
    /// CopyConstants
    public enum CopyConstants {
        
        /// <summary>
        /// Each member is a distinct power of two from 1 to 16, so members can be ORed without
        /// overlapping. No member is 0 and the enum has no Flags attribute. A combination such as
        /// COPY_DIB | COPY_PALETTE (2 | 8 = 10) therefore has no name, and ToString returns "10".
        /// </summary>
        COPY_EMPTY = 1,
        
        COPY_DIB = 2,
        
        COPY_DDB = 4,
        
        COPY_PALETTE = 8,
        
        COPY_RGN = 16,
    }
    
    /// CrosshairConstants
    public enum CrosshairConstants {
        
        /// <summary>
        /// Four consecutive choices. The type's default of 0 is CROSSHAIR_NONE.
        /// </summary>
        CROSSHAIR_NONE = 0,
        
        CROSSHAIR_FINE = 1,
        
        CROSSHAIR_INVERTPEN = 2,
        
        CROSSHAIR_INVERTSCREEN = 3,
    }
    
    /// CurveCloseConstants
    public enum CurveCloseConstants {
        
        /// <summary>
        /// Three consecutive choices from 0 to 2. The default is CURVE_NO_CLOSE.
        /// </summary>
        CURVE_NO_CLOSE = 0,
        
        CURVE_CLOSE = 1,
        
        CURVE_PARTIAL_CLOSE = 2,
    }
    
    /// CurveTypeConstants
    public enum CurveTypeConstants {
        
        /// <summary>
        /// Two choices. The default of 0 is CURVE_BEZIER, and CURVE_STANDAR is used exactly as
        /// spelled.
        /// </summary>
        CURVE_BEZIER = 0,
        
        CURVE_STANDAR = 1,
    }
    
    /// DocImagingFlags
    public enum DocImagingFlags {
        
        /// <summary>
        /// Thirteen members, each a distinct power of two from 1 (bit 0) to 4096 (bit 12). Any
        /// subset ORs to a unique number, and all thirteen together give 8191. No member is 0, so
        /// "no flags" is an unnamed value.
        /// </summary>
        FLAG_USE_DPI = 1,
        
        /// <summary>
        /// SINGLE_REGION, LEAD_REGION and CALLBACK_REGION occupy separate bits (2, 4, 8). The type
        /// itself does not stop more than one of them from being set at once.
        /// </summary>
        FLAG_SINGLE_REGION = 2,
        
        FLAG_LEAD_REGION = 4,
        
        FLAG_CALLBACK_REGION = 8,
        
        FLAG_IMAGE_UNCHANGED = 16,
        
        FLAG_USE_SIZE = 32,
        
        FLAG_USE_COUNT = 64,
        
        FLAG_USE_LOCATION = 128,
        
        FLAG_FAVOR_LONG = 256,
        
        FLAG_REMOVE_ENTIRE = 512,
        
        FLAG_USE_GAP = 1024,
        
        FLAG_USE_VARIANCE = 2048,
        
        /// <summary>
        /// This is the highest bit in the set. It has the same value as DOT_USE_DIAGONALS.
        /// </summary>
        FLAG_USE_DIAGONALS = 4096,
    }
    
    /// DocImagingReturnConstants
    public enum DocImagingReturnConstants {
        
        /// <summary>
        /// Only the values 1 and 2 are used, each under three names: SUCCESS_REMOVE,
        /// LINEREMOVE_HORIZONTAL and SUCCESS_INVERT are all 1, and their counterparts are all 2. A
        /// returned 1 cannot say which pair is meant, so the caller's context must decide. A switch
        /// can use only one name per value as a case label.
        /// </summary>
        SUCCESS_REMOVE = 1,
        
        SUCCESS_NOREMOVE = 2,
        
        /// <summary>
        /// Equal to SUCCESS_REMOVE. Printing this value may show either name.
        /// </summary>
        LINEREMOVE_HORIZONTAL = 1,
        
        LINEREMOVE_VERTICAL = 2,
        
        /// <summary>
        /// Equal to SUCCESS_REMOVE and LINEREMOVE_HORIZONTAL. Only the call site tells these
        /// meanings apart.
        /// </summary>
        SUCCESS_INVERT = 1,
        
        SUCCESS_NOINVERT = 2,
    }
    
    /// DotRemoveFlags
    public enum DotRemoveFlags {
        
        /// <summary>
        /// Reuses the bit values of the DocImagingFlags members with the same suffix, for example
        /// DOT_USE_DPI = FLAG_USE_DPI = 1. It has no members for bits 64 through 2048. Casting
        /// between the two types keeps the bits unchanged.
        /// </summary>
        DOT_USE_DPI = 1,
        
        DOT_SINGLE_REGION = 2,
        
        DOT_LEAD_REGION = 4,
        
        DOT_CALLBACK_REGION = 8,
        
        DOT_IMAGE_UNCHANGED = 16,
        
        DOT_USE_SIZE = 32,
        
        /// <summary>
        /// Bits 64 through 2048 are skipped, so this member is 4096, matching FLAG_USE_DIAGONALS.
        /// </summary>
        DOT_USE_DIAGONALS = 4096,
        
        /// <summary>
        /// Equals 4096 + 32 + 16 + 8 + 4 + 2 + 1 = 4159, the OR of every other member of this enum.
        /// It therefore sets all three region bits together. Clearing one of them, as in
        /// DOT_ALLFLAGS &amp; ~DOT_CALLBACK_REGION, gives 4151.
        /// </summary>
        DOT_ALLFLAGS = 4159,
    }
    
    /// DrawFillStyleConstants
    public enum DrawFillStyleConstants {
        
        /// <summary>
        /// Eight consecutive styles from 0 to 7. DRAWFILLSTYLE_LAST gives the upper bound for a
        /// range check such as 0 &lt;= v &lt;= LAST.
        /// </summary>
        DRAWFILLSTYLE_SOLID = 0,
        
        DRAWFILLSTYLE_TRANSPARENT = 1,
        
        DRAWFILLSTYLE_HORIZONTAL_LINE = 2,
        
        DRAWFILLSTYLE_VERTICAL_LINE = 3,
        
        DRAWFILLSTYLE_UPWARD_DIAGONAL = 4,
        
        DRAWFILLSTYLE_DOWNWARD_DIAGONAL = 5,
        
        DRAWFILLSTYLE_CROSS = 6,
        
        DRAWFILLSTYLE_DIAGONAL_CROSS = 7,
        
        /// <summary>
        /// Aliases DRAWFILLSTYLE_DIAGONAL_CROSS, so it names a real style and the bound is
        /// inclusive.
        /// </summary>
        DRAWFILLSTYLE_LAST = 7,
    }
    
    /// DrawModeConstants
    public enum DrawModeConstants {
        
        /// <summary>
        /// Sixteen modes from 1 to 16. Their order and numbers line up with the Windows GDI binary
        /// raster operation codes, from R2_BLACK (1) to R2_WHITE (16). Nothing is named 0, so an
        /// unassigned field of this type is not a named mode.
        /// </summary>
        DRAWMODE_BLACKNESS = 1,
        
        DRAWMODE_NOT_MERGE_PEN = 2,
        
        DRAWMODE_MASK_NOT_PEN = 3,
        
        DRAWMODE_NOT_COPY_PEN = 4,
        
        DRAWMODE_MASK_PEN_NOT = 5,
        
        DRAWMODE_INVERT = 6,
        
        DRAWMODE_XOR_PEN = 7,
        
        DRAWMODE_NOT_MASK_PEN = 8,
        
        DRAWMODE_MASK_PEN = 9,
        
        DRAWMODE_NOT_XOR_PEN = 10,
        
        DRAWMODE_NOP = 11,
        
        DRAWMODE_MERGE_NOT_PEN = 12,
        
        DRAWMODE_COPY_PEN = 13,
        
        DRAWMODE_MERGE_PEN_NOT = 14,
        
        DRAWMODE_MERGE_PEN = 15,
        
        DRAWMODE_WHITENESS = 16,
        
        /// <summary>
        /// Aliases DRAWMODE_WHITENESS, giving an inclusive upper bound of 16. The lower bound is 1,
        /// not 0.
        /// </summary>
        DRAWMODE_LAST = 16,
    }
    
    /// DrawPenStyleConstants
    public enum DrawPenStyleConstants {
        
        /// <summary>
        /// Seven styles from 0 to 6, numbered like the GDI PS_ pen styles from PS_SOLID (0) to
        /// PS_INSIDEFRAME (6).
        /// </summary>
        DRAWPENSTYLE_SOLID = 0,
        
        DRAWPENSTYLE_DASH = 1,
        
        DRAWPENSTYLE_DOT = 2,
        
        DRAWPENSTYLE_DASH_DOT = 3,
        
        DRAWPENSTYLE_DASH_DOT_DOT = 4,
        
        DRAWPENSTYLE_TRANSPARENT = 5,
        
        DRAWPENSTYLE_INSIDE_SOLID = 6,
        
        /// <summary>
        /// Aliases DRAWPENSTYLE_INSIDE_SOLID, making 6 the inclusive upper bound.
        /// </summary>
        DRAWPENSTYLE_LAST = 6,
    }
    
    /// EdgeDetectorConstants
    public enum EdgeDetectorConstants {
        
        /// <summary>
        /// Each value packs a family in its high byte and a variant in its low byte. Sobel is
        /// 0x101–0x103, Prewitt 0x201–0x203, Laplace 0x301–0x306 and gradient 0x401–0x408. For
        /// 0x305 (773, EDG_LAPLACE_HORZ), v &gt;&gt; 8 gives 3 and v &amp; 0xFF gives 5.
        /// </summary>
        EDG_SOBEL_VERT = 257,
        
        EDG_SOBEL_HORZ = 258,
        
        /// <summary>
        /// 259 = 0x103 = 257 | 258, so this value equals EDG_SOBEL_VERT ORed with EDG_SOBEL_HORZ.
        /// The same holds for EDG_PREWITT_ALL (513 | 514 = 515).
        /// </summary>
        EDG_SOBEL_ALL = 259,
        
        EDG_PREWITT_VERT = 513,
        
        EDG_PREWITT_HORZ = 514,
        
        EDG_PREWITT_ALL = 515,
        
        EDG_LAPLACE_1 = 769,
        
        EDG_LAPLACE_2 = 770,
        
        EDG_LAPLACE_3 = 771,
        
        EDG_LAPLACE_DIAG = 772,
        
        EDG_LAPLACE_HORZ = 773,
        
        EDG_LAPLACE_VERT = 774,
        
        /// <summary>
        /// Eight compass directions, in clockwise order of their names from N (1025, low byte 1) to
        /// NW (1032, low byte 8).
        /// </summary>
        EDG_GRADIENT_N = 1025,
        
        EDG_GRADIENT_NE = 1026,
        
        EDG_GRADIENT_E = 1027,
        
        EDG_GRADIENT_SE = 1028,
        
        EDG_GRADIENT_S = 1029,
        
        EDG_GRADIENT_SW = 1030,
        
        EDG_GRADIENT_W = 1031,
        
        EDG_GRADIENT_NW = 1032,
    }
    
    /// EfxBackStyleConstants
    public enum EfxBackStyleConstants {
        
        /// <summary>
        /// Seven consecutive styles from 0 to 6. EFX_BACKSTYLE_MAX aliases the last one for range
        /// checks.
        /// </summary>
        EFX_BACKSTYLE_TRANSPARENT = 0,
        
        EFX_BACKSTYLE_OPAQUE = 1,
        
        EFX_BACKSTYLE_TRANSLUCENT = 2,
        
        EFX_BACKSTYLE_TILED_IMAGE = 3,
        
        EFX_BACKSTYLE_TRANSLUCENT_TILED_IMAGE = 4,
        
        EFX_BACKSTYLE_GRADIENT = 5,
        
        EFX_BACKSTYLE_TRANSLUCENT_GRADIENT = 6,
        
        EFX_BACKSTYLE_MAX = 6,
    }
    
    /// EfxBorderStyleConstants
    public enum EfxBorderStyleConstants {
        
        /// <summary>
        /// Six styles from 0 to 5. EFX_BORDERSTYLE_MAX aliases EFX_BORDERSTYLE_DASHDOTDOT.
        /// </summary>
        EFX_BORDERSTYLE_TRANSPARENT = 0,
        
        EFX_BORDERSTYLE_SOLID = 1,
        
        EFX_BORDERSTYLE_DASH = 2,
        
        EFX_BORDERSTYLE_DOT = 3,
        
        EFX_BORDERSTYLE_DASHDOT = 4,
        
        EFX_BORDERSTYLE_DASHDOTDOT = 5,
        
        EFX_BORDERSTYLE_MAX = 5,
    }
    
    /// EfxFrameInnerStyleConstants
    public enum EfxFrameInnerStyleConstants {
        
        /// <summary>
        /// Two styles. The _MAX name shares 1 with the raised style, and
        /// EfxFrameOuterStyleConstants below has the same layout.
        /// </summary>
        EFX_INNERSTYLE_INSET = 0,
        
        EFX_INNERSTYLE_RAISED = 1,
        
        EFX_INNERSTYLE_MAX = 1,
    }
    
    /// EfxFrameOuterStyleConstants
    public enum EfxFrameOuterStyleConstants {
        
        EFX_OUTERSTYLE_INSET = 0,
        
        EFX_OUTERSTYLE_RAISED = 1,
        
        EFX_OUTERSTYLE_MAX = 1,
    }
    
    /// EfxNotifyConstants
    public enum EfxNotifyConstants {
        
        /// <summary>
        /// Two consecutive values. The default of the type is EFX_NOTIFY_TRANSITION.
        /// </summary>
        EFX_NOTIFY_TRANSITION = 0,
        
        EFX_NOTIFY_IMAGE = 1,
    }
    
    /// EfxPaintEffectConstants
    public enum EfxPaintEffectConstants {
        
        /// <summary>
        /// Each effect family owns one block of a thousand values. _CLASS is the first value of the
        /// block and _MAX is the highest value used in it, and every MAX stays below the next
        /// CLASS. So (v / 1000) * 1000 in integer math finds the family: 3004 / 1000 = 3, times
        /// 1000 = 3000, which is EFX_EFFECT_WIPE_RECTANGLE_CLASS.
        /// </summary>
        EFX_EFFECT_NONE_CLASS = 1000,
        
        /// <summary>
        /// Shares 1000 with EFX_EFFECT_NONE_CLASS. EFX_EFFECT_NO_PICTURE likewise shares 1001 with
        /// EFX_EFFECT_NONE_MAX.
        /// </summary>
        EFX_EFFECT_NONE = 1000,
        
        EFX_EFFECT_NO_PICTURE = 1001,
        
        EFX_EFFECT_NONE_MAX = 1001,
        
        /// <summary>
        /// The wipe, circle wipe, push, slide, roll, rotate, circle and ellipse families declare
        /// only CLASS and MAX here. Values in between, such as 2100, have no name: ToString prints
        /// "2100" and Enum.IsDefined returns false.
        /// </summary>
        EFX_EFFECT_WIPE_CLASS = 2000,
        
        EFX_EFFECT_WIPE_MAX = 2554,
        
        /// <summary>
        /// Six named effects from 3000 to 3005. The first shares its value with the CLASS marker.
        /// </summary>
        EFX_EFFECT_WIPE_RECTANGLE_CLASS = 3000,
        
        EFX_EFFECT_WIPE_RECTANGLE_IN = 3000,
        
        EFX_EFFECT_WIPE_RECTANGLE_OUT = 3001,
        
        EFX_EFFECT_WIPE_RECTANGLE_INTER_IN_THEN_IN = 3002,
        
        EFX_EFFECT_WIPE_RECTANGLE_INTER_OUT_THEN_OUT = 3003,
        
        EFX_EFFECT_WIPE_RECTANGLE_INTER_IN_THEN_OUT = 3004,
        
        EFX_EFFECT_WIPE_RECTANGLE_INTER_OUT_THEN_IN = 3005,
        
        EFX_EFFECT_WIPE_RECTANGLE_MAX = 3005,
        
        EFX_EFFECT_WIPE_CIRCLE_CLASS = 4000,
        
        EFX_EFFECT_WIPE_CIRCLE_MAX = 4029,
        
        EFX_EFFECT_PUSH_CLASS = 5000,
        
        EFX_EFFECT_PUSH_MAX = 5263,
        
        EFX_EFFECT_SLIDE_CLASS = 6000,
        
        EFX_EFFECT_SLIDE_MAX = 6525,
        
        EFX_EFFECT_ROLL_CLASS = 7000,
        
        EFX_EFFECT_ROLL_MAX = 7263,
        
        EFX_EFFECT_ROTATE_CLASS = 8000,
        
        EFX_EFFECT_ROTATE_MAX = 8259,
        
        /// <summary>
        /// Only two effects exist, 9000 and 9001, so ZOOM_MAX equals ZOOM_FROM_C.
        /// </summary>
        EFX_EFFECT_ZOOM_CLASS = 9000,
        
        EFX_EFFECT_ZOOM_TO_C = 9000,
        
        EFX_EFFECT_ZOOM_FROM_C = 9001,
        
        EFX_EFFECT_ZOOM_MAX = 9001,
        
        EFX_EFFECT_DRIP_CLASS = 10000,
        
        EFX_EFFECT_DRIP_T_TO_B = 10000,
        
        EFX_EFFECT_DRIP_B_TO_T = 10001,
        
        EFX_EFFECT_DRIP_L_TO_R = 10002,
        
        EFX_EFFECT_DRIP_R_TO_L = 10003,
        
        EFX_EFFECT_DRIP_MAX = 10003,
        
        /// <summary>
        /// Seven effects from 11000 to 11006. EFX_EFFECT_BLIND2_T_TO_B_AND_L_TO_R is the last and
        /// also the MAX.
        /// </summary>
        EFX_EFFECT_BLIND_CLASS = 11000,
        
        EFX_EFFECT_BLIND_T_TO_B = 11000,
        
        EFX_EFFECT_BLIND_L_TO_R = 11001,
        
        EFX_EFFECT_BLIND_GROWING_L_TO_R = 11002,
        
        EFX_EFFECT_BLIND_GROWING_R_TO_L = 11003,
        
        EFX_EFFECT_BLIND_GROWING_T_TO_B = 11004,
        
        EFX_EFFECT_BLIND_GROWING_B_TO_T = 11005,
        
        EFX_EFFECT_BLIND2_T_TO_B_AND_L_TO_R = 11006,
        
        EFX_EFFECT_BLIND_MAX = 11006,
        
        /// <summary>
        /// Ten effects from 12000 to 12009.
        /// </summary>
        EFX_EFFECT_RANDOM_CLASS = 12000,
        
        EFX_EFFECT_RANDOM_BARS_R_TO_L = 12000,
        
        EFX_EFFECT_RANDOM_BARS_L_TO_R = 12001,
        
        EFX_EFFECT_RANDOM_BARS_B_TO_T = 12002,
        
        EFX_EFFECT_RANDOM_BARS_T_TO_B = 12003,
        
        EFX_EFFECT_RANDOM_LINES = 12004,
        
        EFX_EFFECT_RANDOM_BLOCKS = 12005,
        
        EFX_EFFECT_RANDOM_BLOCKS_R_TO_L = 12006,
        
        EFX_EFFECT_RANDOM_BLOCKS_L_TO_R = 12007,
        
        EFX_EFFECT_RANDOM_BLOCKS_B_TO_T = 12008,
        
        EFX_EFFECT_RANDOM_BLOCKS_T_TO_B = 12009,
        
        EFX_EFFECT_RANDOM_MAX = 12009,
        
        /// <summary>
        /// Eight effects from 13000 to 13007, covering each direction pair once.
        /// </summary>
        EFX_EFFECT_CHECKERBOARD_CLASS = 13000,
        
        EFX_EFFECT_CHECKERBOARD_T_TO_B_THEN_T_TO_B = 13000,
        
        EFX_EFFECT_CHECKERBOARD_B_TO_T_THEN_B_TO_T = 13001,
        
        EFX_EFFECT_CHECKERBOARD_L_TO_R_THEN_L_TO_R = 13002,
        
        EFX_EFFECT_CHECKERBOARD_R_TO_L_THEN_R_TO_L = 13003,
        
        EFX_EFFECT_CHECKERBOARD_T_TO_B_THEN_B_TO_T = 13004,
        
        EFX_EFFECT_CHECKERBOARD_B_TO_T_THEN_T_TO_B = 13005,
        
        EFX_EFFECT_CHECKERBOARD_L_TO_R_THEN_R_TO_L = 13006,
        
        EFX_EFFECT_CHECKERBOARD_R_TO_L_THEN_L_TO_R = 13007,
        
        EFX_EFFECT_CHECKERBOARD_MAX = 13007,
        
        /// <summary>
        /// Eight effects from 14000 to 14007: four straight directions followed by four swirls.
        /// </summary>
        EFX_EFFECT_BLOCKS_CLASS = 14000,
        
        EFX_EFFECT_BLOCKS_T_TO_B = 14000,
        
        EFX_EFFECT_BLOCKS_B_TO_T = 14001,
        
        EFX_EFFECT_BLOCKS_L_TO_R = 14002,
        
        EFX_EFFECT_BLOCKS_R_TO_L = 14003,
        
        EFX_EFFECT_BLOCKS_SWIRL_CW_TO_C = 14004,
        
        EFX_EFFECT_BLOCKS_SWIRL_CW_FROM_C = 14005,
        
        EFX_EFFECT_BLOCKS_SWIRL_CCW_TO_C = 14006,
        
        EFX_EFFECT_BLOCKS_SWIRL_CCW_FROM_C = 14007,
        
        EFX_EFFECT_BLOCKS_MAX = 14007,
        
        /// <summary>
        /// Spans 36 values from 15000 to 15035, with only the ends named. The ellipse family below
        /// has the same span.
        /// </summary>
        EFX_EFFECT_CIRCLE_CLASS = 15000,
        
        EFX_EFFECT_CIRCLE_MAX = 15035,
        
        EFX_EFFECT_ELLIPSE_CLASS = 16000,
        
        /// <summary>
        /// 16035 is the highest value in this enum. There is no overall last marker, so a check
        /// across all effects must name this member directly.
        /// </summary>
        EFX_EFFECT_ELLIPSE_MAX = 16035,
    }
}
