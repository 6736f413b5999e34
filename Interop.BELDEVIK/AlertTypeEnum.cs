/*
 * Defines three alert-type values, 0 to 2, under a fixed COM Guid.
 */
using System.Runtime.InteropServices;

namespace BELDEVIK 
{
  /// <summary>
  /// SAT_Unspecified.
  /// </summary>
  [Guid("9C52AD06-289C-4D23-9551-7CDAFCCC3726")]
  public enum AlertTypeEnum
  {
    SAT_Unspecified,

    SAT_Alert,

    SAT_Calendar,
  }
}
