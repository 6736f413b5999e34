/*
 * Hot-fact search kinds are numbered 1 to 5, so the default value 0 names no member.
 */
using System.Runtime.InteropServices;

namespace BELDEVIK 
{
  /// <summary>
  /// SHF_HotfactedByMe.
  /// </summary>
  [Guid("458068D0-6597-47B2-BB18-999B4D56C753")]
  public enum HotFactSearchType
  {
    SHF_HotfactedByMe = 1,

    SHF_MinUsers,

    SHF_MaxUsers,

    SHF_RequiredUsers,

    SHF_NotHotfactedByMe,
  }
}
