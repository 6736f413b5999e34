/*
 * Six resolution codes run from 0 to 5, from PCDRES_BASE_OVER_64 up to PCDRES_16BASE.
 */
namespace TalsaZa
{
    public enum PCDResConstants
    {
        PCDRES_16BASE = 5,
        PCDRES_4BASE = 4,
        PCDRES_BASE = 3,
        PCDRES_BASE_OVER_16 = 1,
        PCDRES_BASE_OVER_4 = 2,
        PCDRES_BASE_OVER_64 = 0
    }
}
