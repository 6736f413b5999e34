/*
 * COLORREF_GRAY16 is bit 25, above the low 24 bits of a COLORREF.
 */
namespace TalsaZa
{
    public enum PixelConstants
    {
        COLORREF_GRAY16 = 0x2000000
    }
}
