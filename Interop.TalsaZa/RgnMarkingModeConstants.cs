/*
 * Five marking shapes run from 0 to 4; RGNMARK_NONE is 0.
 */
namespace TalsaZa
{
    public enum RgnMarkingModeConstants
    {
        RGNMARK_ELLIPSE = 3,
        RGNMARK_FREEHAND = 4,
        RGNMARK_NONE = 0,
        RGNMARK_RECT = 1,
        RGNMARK_ROUNDRECT = 2
    }
}
