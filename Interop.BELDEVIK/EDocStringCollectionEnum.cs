/*
 * String-collection keys are 5 to 7 and 28, numbers no other EDoc value enum here uses.
 */
using System.Runtime.InteropServices;

namespace BELDEVIK 
{
  /// <summary>
  /// EDSC_AttachmentIDs.
  /// </summary>
  [Guid("57F98F33-3F50-4C42-B9B3-8AD9CA3CA9CE")]
  public enum EDocStringCollectionEnum
  {
    EDSC_AttachmentIDs = 28,

    EDSC_To = 5,

    EDSC_Cc,

    EDSC_Bcc,
  }
}
