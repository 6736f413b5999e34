/*
 * Maps two region resize directions: expand is 1 and contract is 2.
 */
namespace TalsaZa
{
    public enum ResizeRgnConstants
    {
        RGN_CONTRACT = 2,
        RGN_EXPAND = 1
    }
}
