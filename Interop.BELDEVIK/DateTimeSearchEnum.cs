/*
 * Date-time comparison kinds are numbered 0 to 9 in declared order, so zero, and any default
 * value, is DTS_Unknown.
 */
using System.Runtime.InteropServices;

namespace BELDEVIK 
{
  /// <summary>
  /// DTS_Unknown.
  /// </summary>
  [Guid("933C9046-C96E-4CF3-AA47-8471D5370474")]
  public enum DateTimeSearchEnum
  {
    DTS_Unknown,

    DTS_Equals,

    DTS_LessThan,

    DTS_LessThanEqual,

    DTS_GreaterThanEqual,

    DTS_GreaterThan,

    DTS_NotEqual,

    DTS_IsNotNull,

    DTS_IsNull,

    DTS_TimeGreaterThan,
  }
}
