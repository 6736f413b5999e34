/*
 * Names grayscale codes; GRAY_ORDEREDINVERSE and GRAY_ORDEREDREVERSE share the value 2.
 */
namespace TalsaZa
{
    public enum IsGrayscaleConstants
    {
        GRAY_NO = 0,
        GRAY_NOTORDERED = 3,
        GRAY_ORDEREDINVERSE = 2,
        GRAY_ORDEREDNORMAL = 1,
        GRAY_ORDEREDREVERSE = 2
    }
}
