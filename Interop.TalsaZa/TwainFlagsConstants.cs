/*
 * Single-bit flags; TWAIN_UPDATE_ALL 0x30 equals UPDATE_DEFAULTS_ONLY 0x10 | UPDATE_NON_DEFAULTS
 * 0x20.
 */
namespace TalsaZa
{
    public enum TwainFlagsConstants
    {
        TWAIN_CACHE_SOURCE = 0x80,
        TWAIN_KEEPOPEN = 8,
        TWAIN_NATIVEXFER = 4,
        TWAIN_SHOWSTATUS = 2,
        TWAIN_SHOWUI = 1,
        TWAIN_UPDATE_ALL = 0x30,
        TWAIN_UPDATE_DEFAULTS_ONLY = 0x10,
        TWAIN_UPDATE_NON_DEFAULTS = 0x20
    }
}
