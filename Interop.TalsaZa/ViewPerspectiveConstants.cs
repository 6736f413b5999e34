/*
 * Fourteen names share eight values, and each rotated name aliases a corner name: for example,
 * TOP_LEFT90 and RIGHT_TOP are both 4.
 */
namespace TalsaZa
{
    public enum ViewPerspectiveConstants
    {
        BOTTOM_LEFT = 2,
        BOTTOM_LEFT180 = 1,
        BOTTOM_LEFT270 = 7,
        BOTTOM_LEFT90 = 5,
        BOTTOM_RIGHT = 3,
        LEFT_BOTTOM = 8,
        LEFT_TOP = 5,
        RIGHT_BOTTOM = 7,
        RIGHT_TOP = 4,
        TOP_LEFT = 0,
        TOP_LEFT180 = 3,
        TOP_LEFT270 = 8,
        TOP_LEFT90 = 4,
        TOP_RIGHT = 1
    }
}
