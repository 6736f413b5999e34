/*
 * Animation looping has two values: default is 0, infinite is 1.
 */
namespace TalsaZa {
    
    public enum AutoAnimationLoopConstants {
        
        AUTOANIMATIONLOOP_DEFAULT = 0x0,
        
        AUTOANIMATIONLOOP_INFINITE = 0x1,
    }
}
