/*
 * Palette flags combine with OR. RGB byte order is 0, so it is what remains when neither the BGR
 * bit 0x4 nor the GRAY bit 0x80 is set.
 */
namespace TalsaZa {
    
    public enum ColorResPaletteConstants {
        
        CRP_FIXEDPALETTE = 0x1,
        
        CRP_OPTIMIZEDPALETTE = 0x2,
        
        CRP_BYTEORDERBGR = 0x4,
        
        CRP_BYTEORDERRGB = 0x0,
        
        CRP_IDENTITYPALETTE = 0x8,
        
        CRP_USERPALETTE = 0x10,
        
        CRP_NETSCAPEPALETTE = 0x40,
        
        CRP_BYTEORDERGRAY = 0x80,
    }
}
