/*
 * Bit flags; LINE_ALLFLAGS 0xe1f equals 0x800|0x400|0x200|0x10|8|4|2|1, every other member
 * combined.
 */
namespace TalsaZa
{
    public enum LineRemoveFlags
    {
        LINE_ALLFLAGS = 0xe1f,
        LINE_CALLBACK_REGION = 8,
        LINE_IMAGE_UNCHANGED = 0x10,
        LINE_LEAD_REGION = 4,
        LINE_REMOVE_ENTIRE = 0x200,
        LINE_SINGLE_REGION = 2,
        LINE_USE_DPI = 1,
        LINE_USE_GAP = 0x400,
        LINE_USE_VARIANCE = 0x800
    }
}
