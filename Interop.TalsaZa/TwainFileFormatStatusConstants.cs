/*
 * Status codes are abort -1, continue 1 and set 2; none is 0.
 */
namespace TalsaZa
{
    public enum TwainFileFormatStatusConstants
    {
        TWAIN_FORMAT_ABORT = -1,
        TWAIN_FORMAT_CONTINUE = 1,
        TWAIN_FORMAT_SET = 2
    }
}
