/*
 * MAGGLASS_MASK_NORMAL is 0; the others are single bits 1, 2 and 4, which combine without overlap.
 */
namespace TalsaZa
{
    public enum MagGlassConstants
    {
        MAGGLASS_MANUAL_UPDATE = 2,
        MAGGLASS_MASK_FROM_REGION = 4,
        MAGGLASS_MASK_INVERT = 1,
        MAGGLASS_MASK_NORMAL = 0
    }
}
