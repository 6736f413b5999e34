/*
 * Border location has only two values: 0 for inside, 1 for outside.
 */
namespace TalsaZa {
    
    public enum AddBorderLocationConstants {
        
        BORDER_INSIDE = 0x0,
        
        BORDER_OUTSIDE = 0x1,
    }
}
