/*
 * Alert-scope values run 0, 1, 2 and then 4, leaving 3 unnamed.
 */
using System.Runtime.InteropServices;

namespace BELDEVIK 
{
  /// <summary>
  /// SAS_Unknown.
  /// </summary>
  [Guid("100E5401-8EC2-4803-B2EA-85F242EF2F57")]
  public enum AlertScopeEnum
  {
    SAS_Unknown,

    SAS_User,

    SAS_Group,

    SAS_AllUsers = 4,
  }
}
