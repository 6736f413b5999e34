/*
 * Frame quality is a two-value switch: 0 for low, 1 for high.
 */
namespace TalsaZa {
    
    public enum AddFrameQualityConstants {
        
        FRAME_QUALITY_LOW = 0x0,
        
        FRAME_QUALITY_HIGH = 0x1,
    }
}
