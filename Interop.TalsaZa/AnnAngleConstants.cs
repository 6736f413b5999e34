/*
 * Angle units are degrees 0 and radians 1, and DEF_ABBR 0x4000 is a separate bit.
 */
namespace TalsaZa {
    
    public enum AnnAngleConstants {
        
        ANNANGLE_DEGREES = 0x0,
        
        ANNANGLE_RADIANS = 0x1,
        
        ANNANGLE_DEF_ABBR = 0x4000,
    }
}
