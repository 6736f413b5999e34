/*
 * Menu item kinds: normal is 0, separator is 1, submenu is 2.
 */
namespace TalsaZa {
    
    public enum AnnMenuItemTypeConstants {
        
        ANNMENUITEMTYPE_NORMAL = 0x0,
        
        ANNMENUITEMTYPE_SEPARATOR = 0x1,
        
        ANNMENUITEMTYPE_SUBMENU = 0x2,
    }
}
