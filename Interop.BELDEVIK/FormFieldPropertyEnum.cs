/*
 * Form field properties are numbered 0 to 4 in declared order under a fixed COM Guid.
 */
using System.Runtime.InteropServices;

namespace BELDEVIK 
{
  /// <summary>
  /// FFPE_ReadOnly.
  /// </summary>
  [Guid("F0C95398-FCC0-43A8-9288-D2DD999E8893")]
  public enum FormFieldPropertyEnum
  {
    FFPE_ReadOnly,

    FFPE_Required,

    FFPE_IsUnique,

    FFPE_AutoCopy,

    FFPE_AppendOnly,
  }
}
