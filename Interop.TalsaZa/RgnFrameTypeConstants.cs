/*
 * Four frame types run from 0 to 3; RGNFRAME_NONE is 0.
 */
namespace TalsaZa
{
    public enum RgnFrameTypeConstants
    {
        RGNFRAME_ANIMATED = 2,
        RGNFRAME_COLOR = 3,
        RGNFRAME_NONE = 0,
        RGNFRAME_STATIC = 1
    }
}
