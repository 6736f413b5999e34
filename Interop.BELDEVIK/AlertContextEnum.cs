/*
 * Defines three alert-context values, 0 to 2, under a fixed COM Guid.
 */
using System.Runtime.InteropServices;

namespace BELDEVIK 
{
  /// <summary>
  /// SAC_Unspecified.
  /// </summary>
  [Guid("EF5DED0C-06DE-4F07-83C2-583C6EAFD894")]
  public enum AlertContextEnum
  {
    SAC_Unspecified,

    SAC_CaseSpecific,

    SAC_Global,
  }
}
