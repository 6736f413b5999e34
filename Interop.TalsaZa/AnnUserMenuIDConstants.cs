/*
 * User menu IDs span 0x100 to 0x1FF inclusive, which gives 256 IDs.
 */
namespace TalsaZa {
    
    public enum AnnUserMenuIDConstants {
        
        LTANNEVENT_MENUFIRST = 0x100,
        
        LTANNEVENT_MENULAST = 0x1FF,
    }
}
