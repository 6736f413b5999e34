/*
 * EDoc types are zero for none, then the single bits 1, 2 and 4.
 */
using System.Runtime.InteropServices;

namespace BELDEVIK 
{
  /// <summary>
  /// ETYPE_None.
  /// </summary>
  [Guid("1C505676-6C1A-4585-8E9F-3A6D43BBDD9A")]
  public enum EDocTypeEnum
  {
    ETYPE_None = 0,

    ETYPE_Efile = 1,

    ETYPE_Email = 2,

    ETYPE_Attachment = 4,
  }
}
