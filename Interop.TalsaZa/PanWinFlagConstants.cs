/*
 * Four codes run from 0 to 3, in the order created, updated, destroyed, moved.
 */
namespace TalsaZa
{
    public enum PanWinFlagConstants
    {
        PANWIN_CREATED = 0,
        PANWIN_DESTROYED = 2,
        PANWIN_MOVED = 3,
        PANWIN_UPDATED = 1
    }
}
