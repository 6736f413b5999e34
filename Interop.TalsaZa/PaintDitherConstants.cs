/*
 * Maps two dither modes: ordered is 0 and diffusion is 1.
 */
namespace TalsaZa
{
    public enum PaintDitherConstants
    {
        PAINTDITHER_DIFFUSION = 1,
        PAINTDITHER_ORDERED = 0
    }
}
