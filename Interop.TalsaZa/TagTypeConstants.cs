/*
 * Twelve tag types take each value from 1 to 12 once; none is 0.
 */
namespace TalsaZa
{
    public enum TagTypeConstants
    {
        TAG_ASCII = 2,
        TAG_BYTE = 1,
        TAG_DOUBLE = 12,
        TAG_FLOAT = 11,
        TAG_LONG = 4,
        TAG_RATIONAL = 5,
        TAG_SBYTE = 6,
        TAG_SHORT = 3,
        TAG_SLONG = 9,
        TAG_SRATIONAL = 10,
        TAG_SSHORT = 8,
        TAG_UNDEFINED = 7
    }
}
