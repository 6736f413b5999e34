/*
 * Border shadow directions: left is 0, right is 1, surround is 2.
 */
namespace TalsaZa {
    
    public enum AddBorderShadowDirectionConstants {
        
        BORDER_SHADOW_LEFT = 0x0,
        
        BORDER_SHADOW_RIGHT = 0x1,
        
        BORDER_SHADOW_SURROUND = 0x2,
    }
}
