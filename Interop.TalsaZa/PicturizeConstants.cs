/*
 * Each member is a distinct single bit, so any set of them combines with | into a unique value.
 */
namespace TalsaZa
{
    public enum PicturizeConstants
    {
        PICTURIZE_BESTFIT = 0x40,
        PICTURIZE_EQUALUSAGE = 0x20,
        PICTURIZE_LOADALL = 1,
        PICTURIZE_ONCE = 0x10,
        PICTURIZE_RESAMPLE = 4,
        PICTURIZE_RESIZE = 2
    }
}
