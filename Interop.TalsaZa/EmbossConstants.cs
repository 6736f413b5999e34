/*
 * Eight emboss directions as compass points, numbered clockwise from north, 0 to 7.
 */
namespace TalsaZa
{
	public enum EmbossConstants
	{
		EMBOSS_N = 0,
		EMBOSS_NE = 1,
		EMBOSS_E = 2,
		EMBOSS_SE = 3,
		EMBOSS_S = 4,
		EMBOSS_SW = 5,
		EMBOSS_W = 6,
		EMBOSS_NW = 7,
	}
}
