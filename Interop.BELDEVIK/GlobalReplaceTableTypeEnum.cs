/*
 * Global-replace table types are 0 and then 10 to 40 in steps of ten, matching the same-named
 * GlobalReplaceElementTypeEnum numbers.
 */
using System.Runtime.InteropServices;

namespace BELDEVIK 
{
  /// <summary>
  /// GRTT_None.
  /// </summary>
  [Guid("C17E6D30-9120-4828-BB58-E11822DB9F89")]
  public enum GlobalReplaceTableTypeEnum
  {
    GRTT_None = 0,

    GRTT_CoreTable = 10,

    GRTT_NoteTable = 20,

    GRTT_ImageInfoTable = 30,

    GRTT_CompanionTable = 40,
  }
}
