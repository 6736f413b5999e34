/*
 * Filter connectors are numbered 0 to 4, with SEFC_None as zero and so as the default.
 */
using System.Runtime.InteropServices;

namespace BELDEVIK 
{
  /// <summary>
  /// SEFC_None.
  /// </summary>
  [Guid("CF6D302C-FF57-4B7B-802F-0718905CFE6F")]
  public enum FilterConnectorEnum
  {
    SEFC_None,

    SEFC_And,

    SEFC_Or,

    SEFC_AndNot,

    SEFC_OrNot,
  }
}
