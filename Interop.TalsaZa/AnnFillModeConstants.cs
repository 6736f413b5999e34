/*
 * Annotation fill modes: transparent is 0, translucent is 1, opaque is 2.
 */
namespace TalsaZa {
    
    public enum AnnFillModeConstants {
        
        ANNFILLMODE_TRANSPARENT = 0x0,
        
        ANNFILLMODE_TRANSLUCENT = 0x1,
        
        ANNFILLMODE_OPAQUE = 0x2,
    }
}
