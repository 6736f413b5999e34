/*
 * Smoothing choices: bump is 0, nick is 1, none is 2.
 */
namespace TalsaZa {
    
    public enum BumpNickConstants {
        
        SMOOTH_BUMP = 0x0,
        
        SMOOTH_NICK = 0x1,
        
        SMOOTH_NONE = 0x2,
    }
}
