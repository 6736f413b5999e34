/*
 * Data-source values run from -1 to 1, so a default enum value is CI_Core, not CI_None.
 */
using System.Runtime.InteropServices;

namespace BELDEVIK 
{
  /// <summary>
  /// CI_None.
  /// </summary>
  [Guid("10AC4BCA-0ADF-4C7E-94DD-06698CC1382C")]
  public enum CIDataSourceEnum
  {
    CI_None = -1,

    CI_Core = 0,

    CI_Note = 1,
  }
}
