/*
 * Border fill styles numbered 0 to 3: transparent, opaque, gradient and tiles.
 */
namespace TalsaZa {
    
    public enum AddBorderStyleConstants {
        
        BORDER_STYLE_TRANSPARENT = 0x0,
        
        BORDER_STYLE_OPAQUE = 0x1,
        
        BORDER_STYLE_GRADIENT = 0x2,
        
        BORDER_STYLE_TILES = 0x3,
    }
}
