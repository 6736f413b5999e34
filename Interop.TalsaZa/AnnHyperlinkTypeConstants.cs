/*
 * Hyperlink kinds numbered 0 to 4, where 0 means there is no link.
 */
namespace TalsaZa {
    
    public enum AnnHyperlinkTypeConstants {
        
        ANNLINK_NONE = 0x0,
        
        ANNLINK_ANNEVENT = 0x1,
        
        ANNLINK_ANNEVENT5 = 0x2,
        
        ANNLINK_RUN = 0x3,
        
        ANNLINK_WEBPAGE = 0x4,
    }
}
