/*
 * Five size modes are numbered 0 to 4, with PAINTSIZEMODE_NORMAL as 0.
 */
namespace TalsaZa
{
    public enum PaintSizeModeConstants
    {
        PAINTSIZEMODE_FIT = 3,
        PAINTSIZEMODE_FITSIDES = 2,
        PAINTSIZEMODE_NORMAL = 0,
        PAINTSIZEMODE_STRETCH = 1,
        PAINTSIZEMODE_ZOOM = 4
    }
}
