/*
 * Five annotation formats numbered 0 to 4, with native as 0.
 */
namespace TalsaZa {
    
    public enum AnnFormatConstants {
        
        ANNFMT_NATIVE = 0x0,
        
        ANNFMT_WMF = 0x1,
        
        ANNFMT_TIFFTAG = 0x2,
        
        ANNFMT_WANGTAG = 0x3,
        
        ANNFMT_ENCODED = 0x4,
    }
}
