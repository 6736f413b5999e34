/*
 * Names three DIB header layouts, BITMAPINFOHEADER, V4 and V5, as values 0 to 2.
 */
namespace TalsaZa
{
	public enum GetDIBFlags
	{
		DIB_BITMAPINFOHEADER = 0,
		DIB_BITMAPV4HEADER = 1,
		DIB_BITMAPV5HEADER = 2,
	}
}
