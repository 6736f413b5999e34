/*
 * Timestamp keys are 15 and 18, numbers no other EDoc value enum here uses.
 */
using System.Runtime.InteropServices;

namespace BELDEVIK 
{
  /// <summary>
  /// EDTS_TimeStampSent.
  /// </summary>
  [Guid("C33EDBE6-3CD2-475A-AF28-BBA12A463812")]
  public enum EDocTimeStampValueEnum
  {
    EDTS_TimeStampSent = 15,

    EDTS_TimeStampReceived = 18,
  }
}
