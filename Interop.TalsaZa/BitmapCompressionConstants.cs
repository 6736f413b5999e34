/*
 * Bitmap compression values: none is 0, RLE is 1, super is 2.
 */
namespace TalsaZa {
    
    public enum BitmapCompressionConstants {
        
        COMP_NONE = 0x0,
        
        COMP_RLE = 0x1,
        
        COMP_SUPER = 0x2,
    }
}
