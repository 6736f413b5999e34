/*
 * Polygon fill rules: winding is 0, alternate is 1.
 */
namespace TalsaZa {
    
    public enum AnnPolyFillModeConstants {
        
        ANNPOLYFILL_WINDING = 0x0,
        
        ANNPOLYFILL_ALTERNATE = 0x1,
    }
}
