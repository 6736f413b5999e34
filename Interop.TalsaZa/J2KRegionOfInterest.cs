/*
 * Two members take implicit values 0 and 1, so reordering renumbers them.
 */
namespace TalsaZa
{
    public enum J2KRegionOfInterest
    {
        J2K_USELEAD_REGION,
        J2K_USEOPTION_RECT
    }
}
