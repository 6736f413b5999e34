/*
 * Global-replace insert modes are explicitly numbered 0 to 4, with GRIM_None as zero and so as the
 * default.
 */
using System.Runtime.InteropServices;

namespace BELDEVIK 
{
  /// <summary>
  /// GRIM_None.
  /// </summary>
  [Guid("6379A114-D05D-4BA6-BB3C-8A1D84D12804")]
  public enum GlobalReplaceInsertModeEnum
  {
    GRIM_None = 0,

    GRIM_InsertBefore = 1,

    GRIM_InsertAfter = 2,

    GRIM_InsertBeginning = 3,

    GRIM_InsertEnd = 4,
  }
}
