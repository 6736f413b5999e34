/*
 * Global-replace operations are explicitly numbered 0 to 5, with GRO_None as zero and GRO_Insert
 * as 5.
 */
using System.Runtime.InteropServices;

namespace BELDEVIK 
{
  /// <summary>
  /// GRO_None.
  /// </summary>
  [Guid("B678098C-AEB3-43B5-9994-641941172CDA")]
  public enum GlobalReplaceOperationEnum
  {
    GRO_None = 0,

    GRO_FindAndReplaceValue = 1,

    GRO_ReplaceField = 2,

    GRO_ReplaceDocumentNumberField = 3,

    GRO_ReplaceDocumentNumberRangeField = 4,

    GRO_Insert = 5,
  }
}
