/*
 * Annotation define steps numbered 0 to 0xB. The begin values sit at 0 to 4 and 8 to 0xB, split by
 * append, update and end at 5, 6 and 7, so a range check cannot pick out all begin values.
 */
namespace TalsaZa {
    
    public enum AnnDefineConstants {
        
        ANNDEFINE_BEGINSET = 0x0,
        
        ANNDEFINE_BEGINMOVE = 0x1,
        
        ANNDEFINE_BEGINROTATE = 0x2,
        
        ANNDEFINE_BEGINRESIZE = 0x3,
        
        ANNDEFINE_BEGINSELECT = 0x4,
        
        ANNDEFINE_APPEND = 0x5,
        
        ANNDEFINE_UPDATE = 0x6,
        
        ANNDEFINE_END = 0x7,
        
        ANNDEFINE_BEGINMOVESELECTED = 0x8,
        
        ANNDEFINE_BEGINROTATESELECTED = 0x9,
        
        ANNDEFINE_BEGINRESIZESELECTED = 0xA,
        
        ANNDEFINE_BEGINMOVEPOINT = 0xB,
    }
}
