/*
 * Halftone modes 0 to 6: print or view, then rectangle, circle, ellipse, random and linear.
 */
namespace TalsaZa
{
	public enum HalftoneConstants
	{
		HALFTONE_PRINT     = 0,
		HALFTONE_VIEW      = 1,
		HALFTONE_RECT      = 2,
		HALFTONE_CIRC      = 3,
		HALFTONE_ELLIPS    = 4,
		HALFTONE_RAND      = 5,
		HALFTONE_LINEAR    = 6
	}
}
