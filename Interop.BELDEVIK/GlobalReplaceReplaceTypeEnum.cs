/*
 * Global-replace replacement kinds are numbered 0 to 4, with GRRT_None as zero and so as the
 * default.
 */
using System.Runtime.InteropServices;

namespace BELDEVIK 
{
  /// <summary>
  /// GRRT_None.
  /// </summary>
  [Guid("F4A982B8-929C-47E0-938E-B3A755DE359B")]
  public enum GlobalReplaceReplaceTypeEnum
  {
    GRRT_None,

    GRRT_Value,

    GRRT_IncrementedValue,

    GRRT_Field,

    GRRT_Template,
  }
}
