/*
 * Two members take implicit values 0 and 1, so reordering swaps them.
 */
namespace TalsaZa
{
    public enum SmoothConstants
    {
        SMOOTH_HORIZONTAL_ELEMENT,
        SMOOTH_VERTICAL_ELEMENT
    }
}
