namespace TalsaZa
{
	/// <summary>
	/// Each member is its own power of two, so members can be ORed without clashing, e.g.
	/// FADE_OUTER|FADE_WHITETOBLACK = 9.
	/// </summary>
	public enum FadedMaskConstants
	{
		FADE_OUTER               =1,  // fade the outer regions
		FADE_DUMPFILL            =2,  // use color in MaskData.FillColor for faded regions
		FADE_FILLCOLOR_START     =4,  // use color in MaskData.FillColor for the middle of fading
		FADE_WHITETOBLACK        =8,  // white image => Black faded; Black image => white faded
		FADE_NOTRANSPARENCY     =16,  // A flag to tell that there is no transparent (it is default when the bitmap does not have transparent info, like BITMAP format, etc.)
		FADE_TRANSPARENCY_DUMPCOLOR=32,
	}
}
