/*
 * Annotation object types. ALL is -1, outside the 0 to 0x17 range of the single types. These
 * numbers differ from the tool numbers in AnnToolConstants, for example LINE is 8 here but 1
 * there, so a value cannot be cast from one enum to the other.
 */
namespace TalsaZa {
    
    public enum AnnObjectConstants {
        
        ANNOBJECT_ALL = -1,
        
        ANNOBJECT_CONTAINER = 0x0,
        
        ANNOBJECT_POINTER = 0x1,
        
        ANNOBJECT_AUDIO = 0x2,
        
        ANNOBJECT_BUTTON = 0x3,
        
        ANNOBJECT_ELLIPSE = 0x4,
        
        ANNOBJECT_FREEHAND = 0x5,
        
        ANNOBJECT_HILITE = 0x6,
        
        ANNOBJECT_HOTSPOT = 0x7,
        
        ANNOBJECT_LINE = 0x8,
        
        ANNOBJECT_NOTE = 0x9,
        
        ANNOBJECT_POLYGON = 0xA,
        
        ANNOBJECT_POLYLINE = 0xB,
        
        ANNOBJECT_RECT = 0xC,
        
        ANNOBJECT_REDACT = 0xD,
        
        ANNOBJECT_STAMP = 0xE,
        
        ANNOBJECT_TEXT = 0xF,
        
        ANNOBJECT_AUTOMATION = 0x10,
        
        ANNOBJECT_RULER = 0x11,
        
        ANNOBJECT_CROSSPRODUCT = 0x12,
        
        ANNOBJECT_POINT = 0x13,
        
        ANNOBJECT_PROTRACTOR = 0x14,
        
        ANNOBJECT_VIDEO = 0x15,
        
        ANNOBJECT_PUSHPIN = 0x16,
        
        ANNOBJECT_FREEHANDHOTSPOT = 0x17,
    }
}
