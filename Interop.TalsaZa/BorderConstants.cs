/*
 * Border sides are the bits 1, 2, 4 and 8; ALL is 0xF, which sets all four, and DELTA_MAX is -1.
 */
namespace TalsaZa {
    
    public enum BorderConstants {
        
        BORDER_LEFT = 0x1,
        
        BORDER_RIGHT = 0x2,
        
        BORDER_TOP = 0x4,
        
        BORDER_BOTTOM = 0x8,
        
        BORDER_ALL = 0xF,
        
        BORDER_DELTA_MAX = -1,
    }
}
