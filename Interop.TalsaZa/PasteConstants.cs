/*
 * Holds one constant, PASTE_ISREADY, which is the single bit 0x4000.
 */
namespace TalsaZa
{
    public enum PasteConstants
    {
        PASTE_ISREADY = 0x4000
    }
}
