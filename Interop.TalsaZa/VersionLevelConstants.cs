/*
 * Maps three levels: document 0, raster 1, medical 2.
 */
namespace TalsaZa
{
    public enum VersionLevelConstants
    {
        VERSIONLEVEL_DOCUMENT = 0,
        VERSIONLEVEL_MEDICAL = 2,
        VERSIONLEVEL_RASTER = 1
    }
}
