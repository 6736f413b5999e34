/*
 * METADATA_ALL sets the low fifteen bits, covering 1|2|4 and more.
 */
namespace TalsaZa
{
    public enum MetadataConstants
    {
        METADATA_ALL = 0x7fff,
        METADATA_COMMENTS = 1,
        METADATA_MARKERS = 4,
        METADATA_TAGS = 2
    }
}
