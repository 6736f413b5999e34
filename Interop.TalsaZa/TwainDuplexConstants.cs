/*
 * TWAIN_DEFAULT 0x7d0 and TWAIN_UNSUPPORTED 0x7d1 sit apart from the duplex modes 0 to 2.
 */
namespace TalsaZa
{
    public enum TwainDuplexConstants
    {
        TWAIN_DEFAULT = 0x7d0,
        TWAIN_DUPLEX_1PASS = 1,
        TWAIN_DUPLEX_2PASS = 2,
        TWAIN_DUPLEX_NONE = 0,
        TWAIN_UNSUPPORTED = 0x7d1
    }
}
