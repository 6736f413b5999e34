/*
 * One-member enum that gives the TWAIN feeder setting the value 2.
 */
namespace TalsaZa
{
	public enum EnableTwainFeederConstants
	{
		TWAIN_FEEDER_DEFAULT    = 2     // default
	}
}
