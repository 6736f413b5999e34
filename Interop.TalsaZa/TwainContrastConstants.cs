/*
 * Holds one default contrast value, 0x7d0, the same number as the other TWAIN default constants.
 */
namespace TalsaZa
{
    public enum TwainContrastConstants
    {
        TWAIN_DEFAULT_CONTRAST = 0x7d0
    }
}
