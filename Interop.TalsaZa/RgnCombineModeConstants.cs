/*
 * Seven region combine modes are numbered 0 to 6, with L_RGN_AND as 0.
 */
namespace TalsaZa
{
    public enum RgnCombineModeConstants
    {
        L_RGN_AND = 0,
        L_RGN_ANDNOTBITMAP = 2,
        L_RGN_ANDNOTRGN = 3,
        L_RGN_OR = 4,
        L_RGN_SET = 1,
        L_RGN_SETNOT = 6,
        L_RGN_XOR = 5
    }
}
