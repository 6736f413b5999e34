/*
 * PROGRESSIVEPASSES_ONCE is 0; the other two members are negative, -1 and -2.
 */
namespace TalsaZa
{
    public enum ProgressivePassesConstants
    {
        PROGRESSIVEPASSES_ALWAYS = -2,
        PROGRESSIVEPASSES_ONCE = 0,
        PROGRESSIVEPASSES_WHEN_MEANINGFUL = -1
    }
}
