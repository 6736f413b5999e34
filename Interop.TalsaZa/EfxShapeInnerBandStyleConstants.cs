/*
 * Inner band style values run 0 to 2, and MAX repeats RAISED's value as the upper bound.
 */
namespace TalsaZa
{
	public enum EfxShapeInnerBandStyleConstants
	{
		// Inner band styles
		EFX_SHAPE_INNERSTYLE_NONE   = 0,
		EFX_SHAPE_INNERSTYLE_INSET  = 1,
		EFX_SHAPE_INNERSTYLE_RAISED = 2,
		EFX_SHAPE_INNERSTYLE_MAX    = 2,
	}
}
