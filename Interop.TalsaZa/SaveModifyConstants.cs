/*
 * Four save modes run from 0 to 3; SAVE_OVERWRITE is 0.
 */
namespace TalsaZa
{
    public enum SaveModifyConstants
    {
        SAVE_APPEND = 1,
        SAVE_INSERT = 3,
        SAVE_OVERWRITE = 0,
        SAVE_REPLACE = 2
    }
}
