/*
 * LEFT and TOP share the value 0, so only RIGHT and BOTTOM set bits.
 */
namespace TalsaZa {
    
    public enum AnnToolBarAlignConstants {
        
        ANNTOOLALIGN_LEFT = 0x0,
        
        ANNTOOLALIGN_RIGHT = 0x1,
        
        ANNTOOLALIGN_TOP = 0x0,
        
        ANNTOOLALIGN_BOTTOM = 0x2,
    }
}
