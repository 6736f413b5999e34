/*
 * Maps four compression-control names to the integers 0 through 3.
 */
namespace TalsaZa
{
    public enum J2KCompressionControl
    {
        J2K_COMP_LOSSLESS = 0,
        J2K_COMP_QFACTOR = 3,
        J2K_COMP_RATIO = 1,
        J2K_COMP_TARGETSIZE = 2
    }
}
