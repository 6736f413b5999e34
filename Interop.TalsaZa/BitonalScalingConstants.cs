/*
 * Bitonal scaling values: normal is 0, favor black is 1, scale to gray is 2.
 */
namespace TalsaZa {
    
    public enum BitonalScalingConstants {
        
        BITONALSCALING_NORMAL = 0x0,
        
        BITONALSCALING_FAVORBLACK = 0x1,
        
        BITONALSCALING_SCALETOGRAY = 0x2,
    }
}
