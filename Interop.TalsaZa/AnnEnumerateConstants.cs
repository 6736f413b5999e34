/*
 * Enumeration flags are single bits from 0x1 to 0x40 that combine with OR, so SELECTED|RECURSE is
 * 0x9.
 */
namespace TalsaZa {
    
    public enum AnnEnumerateConstants {
        
        ANNFLAG_SELECTED = 0x1,
        
        ANNFLAG_NOTCONTAINER = 0x2,
        
        ANNFLAG_NOTTHIS = 0x4,
        
        ANNFLAG_RECURSE = 0x8,
        
        ANNFLAG_NOINVALIDATE = 0x10,
        
        ANNFLAG_CHECKMENU = 0x20,
        
        ANNFLAG_USER = 0x40,
    }
}
