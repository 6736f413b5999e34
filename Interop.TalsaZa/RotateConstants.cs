/*
 * Single-bit rotate options 1, 2 and 4 combine without overlap.
 */
namespace TalsaZa
{
    public enum RotateConstants
    {
        ROTATE_BICUBIC = 4,
        ROTATE_RESAMPLE = 2,
        ROTATE_RESIZE = 1
    }
}
