/*
 * Maps two underlay modes: tiling is 0 and stretching is 1.
 */
namespace TalsaZa
{
    public enum UnderlayConstants
    {
        UNDERLAY_STRETCH = 1,
        UNDERLAY_TILE = 0
    }
}
