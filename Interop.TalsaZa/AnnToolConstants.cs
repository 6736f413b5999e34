/*
 * Annotation tool numbers fall into three ranges: built-in tools from 0 to 0x16, stamp tools from
 * 0x17 to 0x30, and user tools from 0x100 to 0x200. Some names share a value, and Enum.ToString
 * may return either name for such a value.
 */
namespace TalsaZa {
    
    public enum AnnToolConstants {
        
        ANNTOOL_SELECT = 0x0,
        
        ANNTOOL_LINE = 0x1,
        
        ANNTOOL_RECT = 0x2,
        
        ANNTOOL_ELLIPSE = 0x3,
        
        ANNTOOL_POLYLINE = 0x4,
        
        ANNTOOL_POLYGON = 0x5,
        
        ANNTOOL_POINTER = 0x6,
        
        ANNTOOL_FREEHAND = 0x7,
        
        ANNTOOL_HILITE = 0x8,
        
        ANNTOOL_REDACT = 0x9,
        
        ANNTOOL_TEXT = 0xA,
        
        ANNTOOL_NOTE = 0xB,
        
        ANNTOOL_STAMP = 0xC,
        
        ANNTOOL_BUTTON = 0xD,
        
        ANNTOOL_HOTSPOT = 0xE,
        
        ANNTOOL_AUDIO = 0xF,
        
        ANNTOOL_RULER = 0x10,
        
        ANNTOOL_CROSSPRODUCT = 0x11,
        
        ANNTOOL_POINT = 0x12,
        
        ANNTOOL_PROTRACTOR = 0x13,
        
        ANNTOOL_VIDEO = 0x14,
        
        ANNTOOL_PUSHPIN = 0x15,
        
        ANNTOOL_FREEHANDHOTSPOT = 0x16,
        
        /// <summary>
        /// The stamp order matches AnnMetafileModeConstants with an offset of 0x17, so APPROVED
        /// maps to 0x0 + 0x17.
        /// </summary>
        ANNTOOL_STAMP_APPROVED = 0x17,
        
        /// <summary>
        /// STAMP_FIRST repeats the value of APPROVED, so first &lt;= t &lt;= last covers all 26
        /// stamp tools.
        /// </summary>
        ANNTOOL_STAMP_FIRST = 0x17,
        
        ANNTOOL_STAMP_ASSIGNED = 0x18,
        
        ANNTOOL_STAMP_CHECKED = 0x19,
        
        ANNTOOL_STAMP_CLATPRV = 0x1A,
        
        ANNTOOL_STAMP_COPY = 0x1B,
        
        ANNTOOL_STAMP_DRAFT = 0x1C,
        
        ANNTOOL_STAMP_EXTENDED = 0x1D,
        
        ANNTOOL_STAMP_FAX = 0x1E,
        
        ANNTOOL_STAMP_FAXED = 0x1F,
        
        ANNTOOL_STAMP_IMPORTANT = 0x20,
        
        ANNTOOL_STAMP_INVOICE = 0x21,
        
        ANNTOOL_STAMP_NOTICE = 0x22,
        
        ANNTOOL_STAMP_OFFICIAL = 0x23,
        
        ANNTOOL_STAMP_ONFILE = 0x24,
        
        ANNTOOL_STAMP_PAID = 0x25,
        
        ANNTOOL_STAMP_PASSED = 0x26,
        
        ANNTOOL_STAMP_PENDING = 0x27,
        
        ANNTOOL_STAMP_PROCESSED = 0x28,
        
        ANNTOOL_STAMP_RECEIVED = 0x29,
        
        ANNTOOL_STAMP_REJECTED = 0x2A,
        
        ANNTOOL_STAMP_RELEASE = 0x2B,
        
        ANNTOOL_STAMP_SENT = 0x2C,
        
        ANNTOOL_STAMP_SHIPPED = 0x2D,
        
        ANNTOOL_STAMP_TOPSECRET = 0x2E,
        
        ANNTOOL_STAMP_URGENT = 0x2F,
        
        ANNTOOL_STAMP_VOID = 0x30,
        
        /// <summary>
        /// STAMP_LAST equals STAMP_VOID at 0x30, so the stamp range is inclusive at both ends.
        /// </summary>
        ANNTOOL_STAMP_LAST = 0x30,
        
        /// <summary>
        /// The user range from 0x100 to 0x200 holds 257 values and lies well above the stamp range.
        /// </summary>
        ANNTOOL_USER_FIRST = 0x100,
        
        ANNTOOL_USER_LAST = 0x200,
    }
}
