/*
 * Hole punch edge positions take values 1 to 4, and no member has the value zero.
 */
namespace TalsaZa
{
	public enum HolePunchConstants    //Holepunch position
	{
		HOLEPUNCH_LEFT                   = 1,
		HOLEPUNCH_RIGHT                  = 2,
		HOLEPUNCH_TOP                    = 3,
		HOLEPUNCH_BOTTOM                 = 4,
	}
}
