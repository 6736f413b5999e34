/*
 * Animation disposal modes numbered 0 to 3: none, leave, restore background, restore previous.
 */
namespace TalsaZa {
    
    public enum AnimationDisposalConstants {
        
        ANIMATIONDISPOSAL_NONE = 0x0,
        
        ANIMATIONDISPOSAL_LEAVE = 0x1,
        
        ANIMATIONDISPOSAL_RESTOREBACKGROUND = 0x2,
        
        ANIMATIONDISPOSAL_RESTOREPREVIOUS = 0x3,
    }
}
