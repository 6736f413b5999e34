/*
 * Global-replace element types go in steps of ten from 10 to 80, and the table members share their
 * numbers with the same-named GlobalReplaceTableTypeEnum members.
 */
using System.Runtime.InteropServices;

namespace BELDEVIK 
{
  /// <summary>
  /// GRET_None.
  /// </summary>
  [Guid("7D54ABD9-C9E2-4EA8-93FD-986679E6C833")]
  public enum GlobalReplaceElementTypeEnum
  {
    GRET_None,

    GRET_CoreTable = 10,

    GRET_NoteTable = 20,

    GRET_ImageInfoTable = 30,

    GRET_CompanionTable = 40,

    GRET_RecordSet = 50,

    GRET_CaseOrganizer = 60,

    GRET_SavedSearch = 70,

    GRET_ReviewSet = 80,
  }
}
