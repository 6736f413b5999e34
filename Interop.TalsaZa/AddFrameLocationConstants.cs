/*
 * Frame location has only two values: 0 for inside, 1 for outside.
 */
namespace TalsaZa {
    
    public enum AddFrameLocationConstants {
        
        FRAME_INSIDE = 0x0,
        
        FRAME_OUTSIDE = 0x1,
    }
}
