/*
 * ROTATEMASK 12 isolates the rotation bits; for example 13 & 12 is 12, ROTATE270, with FLIP also
 * set.
 */
namespace TalsaZa
{
    public enum TransformFileConstants
    {
        FILE_TRANSFORM_FLIP = 1,
        FILE_TRANSFORM_REVERSE = 2,
        FILE_TRANSFORM_ROTATE180 = 8,
        FILE_TRANSFORM_ROTATE270 = 12,
        FILE_TRANSFORM_ROTATE90 = 4,
        FILE_TRANSFORM_ROTATEMASK = 12
    }
}
