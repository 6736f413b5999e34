/*
 * RESIZE_FAVORBLACK_OR_RESAMPLE 3 is 1|2 and RESIZE_FAVORBLACK_OR_BICUBIC 5 is 1|4.
 */
namespace TalsaZa
{
    public enum ResizeConstants
    {
        RESIZE_BICUBIC = 4,
        RESIZE_FAVORBLACK = 1,
        RESIZE_FAVORBLACK_OR_BICUBIC = 5,
        RESIZE_FAVORBLACK_OR_RESAMPLE = 3,
        RESIZE_NORMAL = 0,
        RESIZE_RESAMPLE = 2
    }
}
