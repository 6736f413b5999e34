/*
 * Hit-test results: nothing is 0, body is 1, handle is 2.
 */
namespace TalsaZa {
    
    public enum AnnHitConstants {
        
        ANNHIT_NONE = 0x0,
        
        ANNHIT_BODY = 0x1,
        
        ANNHIT_HANDLE = 0x2,
    }
}
