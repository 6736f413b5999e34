/*
 * Five swap options, each a distinct single bit from 1 to 0x10.
 */
namespace TalsaZa
{
    public enum SwapColorsConstants
    {
        SWAP_GB = 4,
        SWAP_RB = 2,
        SWAP_RBGR = 0x10,
        SWAP_RG = 1,
        SWAP_RGBR = 8
    }
}
