/*
 * Border removal flags combine with OR, and ALLFLAGS 0x81E equals 0x2|0x4|0x8|0x10|0x800.
 */
namespace TalsaZa {
    
    public enum BorderRemoveFlags {
        
        BORDER_LEAD_REGION = 0x4,
        
        BORDER_CALLBACK_REGION = 0x8,
        
        BORDER_SINGLE_REGION = 0x2,
        
        BORDER_IMAGE_UNCHANGED = 0x10,
        
        BORDER_USE_VARIANCE = 0x800,
        
        BORDER_ALLFLAGS = 0x81E,
    }
}
