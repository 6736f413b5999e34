/*
 * Menu item enable states: disabled is 0, enabled is 1, default is 2.
 */
namespace TalsaZa {
    
    public enum AnnAutoMenuItemEnableConstants {
        
        ANNMENU_DISABLED = 0x0,
        
        ANNMENU_ENABLED = 0x1,
        
        ANNMENU_DEFAULT = 0x2,
    }
}
