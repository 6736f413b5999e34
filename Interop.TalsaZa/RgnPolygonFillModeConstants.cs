/*
 * Polygon winding fill is 0 and alternate fill is 1.
 */
namespace TalsaZa
{
    public enum RgnPolygonFillModeConstants
    {
        L_POLY_ALTERNATE = 1,
        L_POLY_WINDING = 0
    }
}
