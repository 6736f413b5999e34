/*
 * Defines four alert-permission values, 0 to 3, under a fixed COM Guid.
 */
using System.Runtime.InteropServices;

namespace BELDEVIK 
{
  /// <summary>
  /// SAP_Read.
  /// </summary>
  [Guid("6D38C843-F14B-4C2B-B1E9-18EAC923A490")]
  public enum AlertPermissionsEnum
  {
    SAP_Read,

    SAP_Add,

    SAP_Edit,

    SAP_Delete,
  }
}
