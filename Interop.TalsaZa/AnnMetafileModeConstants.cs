/*
 * Stamp modes run from APPROVED at 0 to VOID at 0x19, in the same order as the stamp tools, so
 * ANNTOOL_STAMP_x equals ANNMETAFILE_x plus 0x17. For example, COPY is 0x4 here and 0x1B there.
 * HOTSPOT is 0x1A, LAST is one above it at 0x1B, and USER is 32767, the largest short.
 */
namespace TalsaZa {
    
    public enum AnnMetafileModeConstants {
        
        ANNMETAFILE_USER = 32767,
        
        ANNMETAFILE_APPROVED = 0x0,
        
        ANNMETAFILE_ASSIGNED = 0x1,
        
        ANNMETAFILE_CHECKED = 0x2,
        
        ANNMETAFILE_CLATPRV = 0x3,
        
        ANNMETAFILE_COPY = 0x4,
        
        ANNMETAFILE_DRAFT = 0x5,
        
        ANNMETAFILE_EXTENDED = 0x6,
        
        ANNMETAFILE_FAX = 0x7,
        
        ANNMETAFILE_FAXED = 0x8,
        
        ANNMETAFILE_IMPORTANT = 0x9,
        
        ANNMETAFILE_INVOICE = 0xA,
        
        ANNMETAFILE_NOTICE = 0xB,
        
        ANNMETAFILE_OFFICIAL = 0xC,
        
        ANNMETAFILE_ONFILE = 0xD,
        
        ANNMETAFILE_PAID = 0xE,
        
        ANNMETAFILE_PASSED = 0xF,
        
        ANNMETAFILE_PENDING = 0x10,
        
        ANNMETAFILE_PROCESSED = 0x11,
        
        ANNMETAFILE_RECEIVED = 0x12,
        
        ANNMETAFILE_REJECTED = 0x13,
        
        ANNMETAFILE_RELEASE = 0x14,
        
        ANNMETAFILE_SENT = 0x15,
        
        ANNMETAFILE_SHIPPED = 0x16,
        
        ANNMETAFILE_TOPSECRET = 0x17,
        
        ANNMETAFILE_URGENT = 0x18,
        
        ANNMETAFILE_VOID = 0x19,
        
        ANNMETAFILE_HOTSPOT = 0x1A,
        
        ANNMETAFILE_LAST = 0x1B,
    }
}
