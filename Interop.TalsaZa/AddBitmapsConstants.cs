/*
 * Two option values for adding bitmaps: averaging is 1, adding is 2.
 */
namespace TalsaZa {
    
    public enum AddBitmapsConstants {
        
        BC_AVG = 0x1,
        
        BC_ADD = 0x2,
    }
}
