/*
 * User modes: none is 0, design is 1, run is 2.
 */
namespace TalsaZa {
    
    public enum AnnUserModeConstants {
        
        ANNUSERMODE_NONE = 0x0,
        
        ANNUSERMODE_DESIGN = 0x1,
        
        ANNUSERMODE_RUN = 0x2,
    }
}
