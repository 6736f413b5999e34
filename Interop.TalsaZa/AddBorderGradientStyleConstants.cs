/*
 * Gradient border styles numbered from 0: inside-out, center-out and corner-out.
 */
namespace TalsaZa {
    
    public enum AddBorderGradientStyleConstants {
        
        BORDER_GRAD_INSIDEOUT = 0x0,
        
        BORDER_GRAD_CENTEROUT = 0x1,
        
        BORDER_GRAD_CORNEROUT = 0x2,
    }
}
