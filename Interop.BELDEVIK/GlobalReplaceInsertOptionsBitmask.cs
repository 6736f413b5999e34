/*
 * Insert options have GRIO_Default as zero, MatchCase on 0x1, IgnoreCase on 0x2 and
 * ReplaceWordsOnly on 0x4.
 */
using System.Runtime.InteropServices;

namespace BELDEVIK 
{
  /// <summary>
  /// GRIO_Default.
  /// </summary>
  [Guid("C5CAC8F0-EF2C-4CCB-94A3-2AEBF2562AC8")]
  public enum GlobalReplaceInsertOptionsBitmask
  {
    GRIO_Default = 0,

    GRIO_MatchCase = 0x1,

    GRIO_IgnoreCase = 0x2,

    GRIO_ReplaceAllInstances = 0x3,

    GRIO_ReplaceWordsOnly = 0x4,
  }
}
