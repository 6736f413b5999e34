/*
 * Annotation line styles numbered 0 to 5: solid is 0, and ANNLINE_NULL is 5.
 */
namespace TalsaZa {
    
    public enum AnnLineStyleConstants {
        
        ANNLINE_SOLID = 0x0,
        
        ANNLINE_DASH = 0x1,
        
        ANNLINE_DOT = 0x2,
        
        ANNLINE_DASHDOT = 0x3,
        
        ANNLINE_DASHDOTDOT = 0x4,
        
        ANNLINE_NULL = 0x5,
    }
}
