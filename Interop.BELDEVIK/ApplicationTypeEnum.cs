/*
 * Application-type values are zero for unspecified, then the single bits 1, 2, 4 and 8.
 */
using System.Runtime.InteropServices;

namespace BELDEVIK 
{
  /// <summary>
  /// AppUnspecified.
  /// </summary>
  [Guid("E580279F-9CA2-4681-80D6-003F0005A040")]
  public enum ApplicationTypeEnum
  {
    AppUnspecified,

    WebBlazeSSE,

    iBlazeSSENetwork,

    iBlazeSSEMobile = 4,

    SWAdminSSE = 8,
  }
}
