/*
 * Color spaces are single bits: RGB is 1, YUV is 2, gray is 4.
 */
namespace TalsaZa {
    
    public enum ColorSpaceConstants {
        
        RGB_SPACE = 0x1,
        
        YUV_SPACE = 0x2,
        
        GRAY_SPACE = 0x4,
    }
}
