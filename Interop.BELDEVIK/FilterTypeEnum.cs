/*
 * Filter types run from -1 to 15 in declared order, so a default enum value is SFIL_Unknown rather
 * than SFIL_None, and SFIL_Logname is 15.
 */
using System.Runtime.InteropServices;

namespace BELDEVIK 
{
  /// <summary>
  /// SFIL_None.
  /// </summary>
  [Guid("0CD2BC0D-0E27-404C-88C5-4B99269474FE")]
  public enum FilterTypeEnum
  {
    SFIL_None = -1,

    SFIL_Unknown,

    SFIL_Date,

    SFIL_Fulltext,

    SFIL_Simple,

    SFIL_Connector,

    SFIL_HotFact,

    SFIL_MultiEntry,

    SFIL_Time,

    SFIL_OCR,

    SFIL_EDOC,

    SFIL_Image,

    SFIL_Markset,

    SFIL_ProductionSet,

    SFIL_DateTime,

    SFIL_RecordSetMembership,

    SFIL_Logname,
  }
}
