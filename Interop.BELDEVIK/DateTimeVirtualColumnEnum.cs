/*
 * Virtual date-time columns take the values 0, 2 and 3, leaving 1 without a name.
 */
using System.Runtime.InteropServices;

namespace BELDEVIK 
{
  /// <summary>
  /// DTV_None.
  /// </summary>
  [Guid("114841AB-56BC-4E1F-B013-F159BBA7161A")]
  public enum DateTimeVirtualColumnEnum
  {
    DTV_None = 0,

    DTV_DateCreated = 2,

    DTV_DateLastModified = 3,
  }
}
