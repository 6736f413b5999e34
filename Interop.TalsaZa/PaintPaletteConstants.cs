/*
 * Four palette modes run from 0 to 3; PAINTPALETTE_AUTO is 0 and FIXED is 1.
 */
namespace TalsaZa
{
    public enum PaintPaletteConstants
    {
        PAINTPALETTE_AUTO = 0,
        PAINTPALETTE_AUTONETSCAPE = 2,
        PAINTPALETTE_FIXED = 1,
        PAINTPALETTE_FIXEDNETSCAPE = 3
    }
}
