/*
 * Fill patterns: solid is 0, and the six hatch patterns follow as 1 through 6.
 */
namespace TalsaZa {
    
    public enum AnnFillPatternConstants {
        
        ANNFILLPATTERN_SOLID = 0x0,
        
        ANNFILLPATTERN_BDIAGONAL = 0x1,
        
        ANNFILLPATTERN_CROSS = 0x2,
        
        ANNFILLPATTERN_DIAGCROSS = 0x3,
        
        ANNFILLPATTERN_FDIAGONAL = 0x4,
        
        ANNFILLPATTERN_HORIZONTAL = 0x5,
        
        ANNFILLPATTERN_VERTICAL = 0x6,
    }
}
