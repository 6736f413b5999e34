/*
 * Global-replace count kinds are numbered 0 to 5, with GRCT_None as zero and so as the default.
 */
using System.Runtime.InteropServices;

namespace BELDEVIK 
{
  /// <summary>
  /// GRCT_None.
  /// </summary>
  [Guid("9A36A04A-A927-4BA4-AA52-93C6CC2D4F12")]
  public enum GlobalReplaceCountTypeEnum
  {
    GRCT_None,

    GRCT_RecordsProcessed,

    GRCT_RecordsReplaced,

    GRCT_InstancesReplaced,

    GRCT_Errors,

    GRCT_SkippedRows,
  }
}
