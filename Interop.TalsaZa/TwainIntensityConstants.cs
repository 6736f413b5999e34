/*
 * Holds one default intensity value, 0x7d0, the same number as the contrast default.
 */
namespace TalsaZa
{
    public enum TwainIntensityConstants
    {
        TWAIN_DEFAULT_INTENSITY = 0x7d0
    }
}
