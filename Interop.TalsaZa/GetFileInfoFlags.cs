/*
 * Holds one flag, value 1, for asking a file's total page count.
 */
namespace TalsaZa
{
	public enum GetFileInfoFlags
	{
		FILEINFO_TOTALPAGES = 1,
	}
}
