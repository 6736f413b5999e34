/*
 * Measurement units numbered 0 to 9, from inches to pixels. DEF_ABBR 0x4000 is a bit that none of
 * the unit values use, as in AnnAngleConstants.
 */
namespace TalsaZa {
    
    public enum AnnUnitConstants {
        
        ANNUNIT_INCHES = 0x0,
        
        ANNUNIT_FEET = 0x1,
        
        ANNUNIT_YARDS = 0x2,
        
        ANNUNIT_MICROMETERS = 0x3,
        
        ANNUNIT_MILIMETERS = 0x4,
        
        ANNUNIT_CENTIMETERS = 0x5,
        
        ANNUNIT_METERS = 0x6,
        
        ANNUNIT_TWIPS = 0x7,
        
        ANNUNIT_POINTS = 0x8,
        
        ANNUNIT_PIXELS = 0x9,
        
        ANNUNIT_DEF_ABBR = 0x4000,
    }
}
