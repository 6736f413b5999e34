/*
 * Warp flags use one bit each from 0x1 to 0x200, and BILINEAR at 0x1 is the only name that is not
 * reserved.
 */
namespace TalsaZa {
    
    public enum CombineBitmapWarpConstants {
        
        CBW_BILINEAR = 0x1,
        
        CBW_RESERVED1 = 0x2,
        
        CBW_RESERVED2 = 0x4,
        
        CBW_RESERVED3 = 0x8,
        
        CBW_RESERVED4 = 0x10,
        
        CBW_RESERVED5 = 0x20,
        
        CBW_RESERVED6 = 0x40,
        
        CBW_RESERVED7 = 0x80,
        
        CBW_RESERVED8 = 0x100,
        
        CBW_RESERVED9 = 0x200,
    }
}
