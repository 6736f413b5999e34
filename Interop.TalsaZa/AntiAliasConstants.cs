/*
 * Antialias options numbered 0 to 5: three levels, then diagonal, horizontal and vertical.
 */
namespace TalsaZa {
    
    public enum AntiAliasConstants {
        
        ANTIALIAS_1 = 0x0,
        
        ANTIALIAS_2 = 0x1,
        
        ANTIALIAS_3 = 0x2,
        
        ANTIALIAS_DIAG = 0x3,
        
        ANTIALIAS_HORZ = 0x4,
        
        ANTIALIAS_VERT = 0x5,
    }
}
