/*
 * Declares an enum of three named integer constants, valued zero through two.
 */
namespace TalsaZa {
    
    
    public enum WriteMarkerConstants {
        
        WRITEMARKER_DEFAULT = 0,
        
        WRITEMARKER_IGNORE = 1,
        
        WRITEMARKER_ABORT = 2,
    }
}
