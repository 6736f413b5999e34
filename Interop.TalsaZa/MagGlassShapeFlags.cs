/*
 * Maps three shape names to 0, 1 and 2; MAGGLASS_SHAPE_RECT is 0.
 */
namespace TalsaZa
{
    public enum MagGlassShapeFlags
    {
        MAGGLASS_SHAPE_ELLIPSE = 1,
        MAGGLASS_SHAPE_HRGN = 2,
        MAGGLASS_SHAPE_RECT = 0
    }
}
