/*
 * One-member enum that gives the TWAIN auto-feed setting the value 2.
 */
namespace TalsaZa
{
	public enum EnableTwainAutoFeedConstants
	{
		TWAIN_AUTOFEED_DEFAULT    = 2     // default
	}
}
