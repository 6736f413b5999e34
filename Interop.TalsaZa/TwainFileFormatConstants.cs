/*
 * Formats use each value from 0 to 9 once; TWFF_DEFAULT 0x63, which is 99, lies outside that
 * range.
 */
namespace TalsaZa
{
    public enum TwainFileFormatConstants
    {
        TWFF_BMP = 2,
        TWFF_DEFAULT = 0x63,
        TWFF_EXIF = 9,
        TWFF_FPX = 5,
        TWFF_JFIF = 4,
        TWFF_PICT = 1,
        TWFF_PNG = 7,
        TWFF_SPIFF = 8,
        TWFF_TIFF = 0,
        TWFF_TIFFMULTI = 6,
        TWFF_XBM = 3
    }
}
