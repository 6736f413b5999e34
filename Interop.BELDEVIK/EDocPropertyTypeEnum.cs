/*
 * EDoc property value kinds are numbered 0 to 5, with string as zero and so as the default.
 */
using System.Runtime.InteropServices;

namespace BELDEVIK 
{
  /// <summary>
  /// EDVT_String.
  /// </summary>
  [Guid("C98B5A19-B09B-45DE-B90C-77A1CBEEA0CF")]
  public enum EDocPropertyTypeEnum
  {
    EDVT_String,

    EDVT_StringCollection,

    EDVT_Date,

    EDVT_Time,

    EDVT_TimeStamp,

    EDVT_Long,
  }
}
