/*
 * Maps three load modes to 0, 1 and 2, with LOAD_UNCOMPRESSED as 0.
 */
namespace TalsaZa
{
    public enum LoadCompressedConstants
    {
        LOAD_COMPRESSED = 1,
        LOAD_SUPERCOMPRESSED = 2,
        LOAD_UNCOMPRESSED = 0
    }
}
