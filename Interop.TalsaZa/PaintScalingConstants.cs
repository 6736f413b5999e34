/*
 * Maps three scaling modes: normal 0, resample 1, bicubic 2.
 */
namespace TalsaZa
{
    public enum PaintScalingConstants
    {
        PAINTSCALING_BICUBIC = 2,
        PAINTSCALING_NORMAL = 0,
        PAINTSCALING_RESAMPLE = 1
    }
}
