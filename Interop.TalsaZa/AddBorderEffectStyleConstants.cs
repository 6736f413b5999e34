/*
 * Border effect styles numbered 1 to 3: curved in, curved out and raised.
 */
namespace TalsaZa {
    
    public enum AddBorderEffectStyleConstants {
        
        BORDER_EFFECT_CURVEDIN = 0x1,
        
        BORDER_EFFECT_CURVEDOUT = 0x2,
        
        BORDER_EFFECT_RAISED = 0x3,
    }
}
