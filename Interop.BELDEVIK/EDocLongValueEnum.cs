/*
 * The single long-valued key is 29, a number no other EDoc value enum here uses.
 */
using System.Runtime.InteropServices;

namespace BELDEVIK 
{
  /// <summary>
  /// EDL_AttachmentCount.
  /// </summary>
  [Guid("1862BB48-E9C2-42F1-818A-804CE92D10ED")]
  public enum EDocLongValueEnum
  {
    EDL_AttachmentCount = 29,
  }
}
