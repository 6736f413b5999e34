/*
 * Outer band style values run 0 to 2, and MAX repeats RAISED's value as the upper bound.
 */
namespace TalsaZa
{
	public enum EfxShapeOuterBandStyleConstants
	{
		// Outer band styles
		EFX_SHAPE_OUTERSTYLE_NONE   = 0,
		EFX_SHAPE_OUTERSTYLE_INSET  = 1,
		EFX_SHAPE_OUTERSTYLE_RAISED = 2,
		EFX_SHAPE_OUTERSTYLE_MAX    = 2,
	}
}
