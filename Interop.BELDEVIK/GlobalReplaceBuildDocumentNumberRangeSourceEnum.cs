/*
 * Sources for building a document number range are numbered 0 to 3, with GRBS_None as zero and so
 * as the default.
 */
using System.Runtime.InteropServices;

namespace BELDEVIK 
{
  /// <summary>
  /// GRBS_None.
  /// </summary>
  [Guid("24B7AA3D-88C4-4AC4-8D20-834D6B21352F")]
  public enum GlobalReplaceBuildDocumentNumberRangeSourceEnum
  {
    GRBS_None,

    GRBS_BuildFromStartAndCountFields,

    GRBS_BuildFromTwoFields,

    GRBS_BuildFromMultiEntryField,
  }
}
