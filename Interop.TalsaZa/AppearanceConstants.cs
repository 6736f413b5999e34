/*
 * Appearance has two values: flat is 0, three-dimensional is 1.
 */
namespace TalsaZa {
    
    public enum AppearanceConstants {
        
        APPEARANCE_FLAT = 0x0,
        
        APPEARANCE_THREED = 0x1,
    }
}
