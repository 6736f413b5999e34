/*
 * Holds two numeric limits, 3 and 20, as enum members.
 */
namespace TalsaZa
{
    public enum J2KLimitConstants
    {
        J2K_MAX_COMPONENTS_NUM = 3,
        J2K_MAX_DECOMP_LEVEL = 20
    }
}
