/*
 * Color separation models numbered 0 to 4: RGB, CMYK, HSV, HLS and CMY.
 */
namespace TalsaZa {
    
    public enum ColorSeparationConstants {
        
        COLORSEP_RGB = 0x0,
        
        COLORSEP_CMYK = 0x1,
        
        COLORSEP_HSV = 0x2,
        
        COLORSEP_HLS = 0x3,
        
        COLORSEP_CMY = 0x4,
    }
}
