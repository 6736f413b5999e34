/*
 * Data-source types are numbered 0 to 7 in declared order, starting with DS_Unknown, under a fixed
 * COM Guid.
 */
using System.Runtime.InteropServices;

namespace BELDEVIK 
{
  /// <summary>
  /// DS_Unknown.
  /// </summary>
  [Guid("7142EC93-C344-4203-BCC7-85E75B033681")]
  public enum DataSourceTypeEnum
  {
    DS_Unknown,

    DS_SaturnCore,

    DS_SQLServerCore,

    DS_SaturnExternal,

    DS_SQLServerExternal,

    DS_CaseVault,

    DS_AccessExternal,

    DS_ClassicBriefcase,
  }
}
