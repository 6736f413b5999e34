/*
 * Show options: none is 0, length is 1, gauge is 2.
 */
namespace TalsaZa {
    
    public enum AnnShowConstants {
        
        ANNSHOW_NONE = 0x0,
        
        ANNSHOW_LENGTH = 0x1,
        
        ANNSHOW_GAUGE = 0x2,
    }
}
