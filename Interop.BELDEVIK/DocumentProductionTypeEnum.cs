/*
 * Document production types are numbered 0 to 6, and zero, the enum's default value, is
 * DPT_Unspecified.
 */
using System.Runtime.InteropServices;

namespace BELDEVIK 
{
  /// <summary>
  /// DPT_Unspecified.
  /// </summary>
  [Guid("1851803F-C298-44A0-8811-879EE134E10C")]
  public enum DocumentProductionTypeEnum
  {
    DPT_Unspecified,

    DPT_Native,

    DPT_Image,

    DPT_FullyRedacted,

    DPT_EmailHTML,

    DPT_EmailPST,

    DPT_EmailMSG,
  }
}
