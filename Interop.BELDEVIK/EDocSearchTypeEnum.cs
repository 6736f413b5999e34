/*
 * EDoc search kinds are numbered 1 to 3, so the default value 0 matches no member.
 */
using System.Runtime.InteropServices;

namespace BELDEVIK 
{
  /// <summary>
  /// EDOC_HasEDoc.
  /// </summary>
  [Guid("43BD9B8C-15A4-4145-BD0B-0E5FCC38B82F")]
  public enum EDocSearchTypeEnum
  {
    EDOC_HasEDoc = 1,

    EDOC_HasNoEDoc,

    EDOC_Contains,
  }
}
