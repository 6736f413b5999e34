/*
 * Field permissions run from -1 to 3, so a default enum value is SFP_None, not SFP_Unknown.
 */
using System.Runtime.InteropServices;

namespace BELDEVIK 
{
  /// <summary>
  /// SFP_Unknown.
  /// </summary>
  [Guid("47C83E56-0175-496F-9280-F5AA92016F04")]
  public enum FieldPermissionEnum
  {
    SFP_Unknown = -1,

    SFP_None,

    SFP_Read,

    SFP_Write,

    SFP_ReadWrite,
  }
}
