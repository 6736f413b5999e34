/*
 * SMOOTH_ALLFLAGS 0x116 equals 0x100|0x10|4|2, all the other members combined.
 */
namespace TalsaZa
{
    public enum SmoothFlags
    {
        SMOOTH_ALLFLAGS = 0x116,
        SMOOTH_IMAGE_UNCHANGED = 0x10,
        SMOOTH_LEAD_REGION = 4,
        SMOOTH_SINGLE_REGION = 2,
        SMOOTH_FAVOR_LONG = 0x100
    }
}
