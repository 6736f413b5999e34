/*
 * Defines two alias-source values, 0 and 1, with a COM Guid.
 */
using System.Runtime.InteropServices;

namespace BELDEVIK 
{
  /// <summary>
  /// AS_Unspecified.
  /// </summary>
  [Guid("218CECF8-4ED5-440A-A6CE-ABB2B8EBC239")]
  public enum AliasSourceEnum
  {
    AS_Unspecified,

    AS_Note,
  }
}
