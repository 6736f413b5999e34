/*
 * Pixel types run from 0 to 3, with TWAIN_PIX_DEFAULT as -1.
 */
namespace TalsaZa
{
    public enum TwainPixelTypeConstants
    {
        TWAIN_PIX_DEFAULT = -1,
        TWAIN_PIX_GRAY = 1,
        TWAIN_PIX_HALF = 0,
        TWAIN_PIX_PALETTE = 3,
        TWAIN_PIX_RGB = 2
    }
}
