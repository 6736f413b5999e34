/*
 * Maps four view-mode names to 0 through 3, with L2D_USE_BEST as 0.
 */
namespace TalsaZa
{
    public enum L2DViewModeFlags
    {
        L2D_USE_BEST = 0,
        L2D_USE_HEIGHT = 3,
        L2D_USE_WIDTH = 2,
        L2D_USE_WIDTH_HEIGHT = 1
    }
}
