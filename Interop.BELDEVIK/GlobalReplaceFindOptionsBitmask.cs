/*
 * Find options form a bitmask: Default is zero, and the two options are separate bits that combine
 * to 0x3.
 */
using System.Runtime.InteropServices;

namespace BELDEVIK 
{
  /// <summary>
  /// GRFO_Default.
  /// </summary>
  [Guid("4D61F6DF-148C-47C7-ADC1-E00FBA114C6A")]
  public enum GlobalReplaceFindOptionsBitmask
  {
    GRFO_Default = 0,

    GRFO_FindWholeValueOnly = 0x1,

    GRFO_MatchCase = 0x2,
  }
}
