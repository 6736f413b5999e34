/*
 * Pattern styles run from 0 to 7; EFX_PATTERN_MAX equals EFX_PATTERN_DIAG_CROSS at 7, the top of
 * that range.
 */
namespace TalsaZa
{
    public enum PatternStyleEnum
    {
        EFX_PATTERN_CROSS = 6,
        EFX_PATTERN_DIAG_CROSS = 7,
        EFX_PATTERN_DOWNWARD_DIAG = 4,
        EFX_PATTERN_HORZ_LINE = 2,
        EFX_PATTERN_MAX = 7,
        EFX_PATTERN_SOLID = 0,
        EFX_PATTERN_TRANSPARENT = 1,
        EFX_PATTERN_UPWARD_DIAG = 5,
        EFX_PATTERN_VERT_LINE = 3
    }
}
