/*
 * Field types run from -2 to 9 in declared order, so SEFT_Unknown is zero and the default, while
 * DateTime and GUID are negative.
 */
using System.Runtime.InteropServices;

namespace BELDEVIK 
{
  /// <summary>
  /// SEFT_DateTime.
  /// </summary>
  [Guid("78602129-15E1-4DB5-974A-225E82695E9F")]
  public enum FieldTypeEnum
  {
    SEFT_DateTime = -2,

    SEFT_GUID,

    SEFT_Unknown,

    SEFT_Int32,

    SEFT_Real,

    SEFT_FixedLengthText,

    SEFT_Date,

    SEFT_Time,

    SEFT_Currency,

    SEFT_Double,

    SEFT_VariableLengthText,

    SEFT_MultiEntry,
  }
}
