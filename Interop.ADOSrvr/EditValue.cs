/*
 * Lists three edit value kinds, numbered 1 to 3, for COM interop.
 */
namespace ADOSrvr {
    [System.Runtime.InteropServices.GuidAttribute("E880081E-B81B-4A6F-BF2D-52F9855DC461")]
    public enum EditValue {
        OriginalValue = 1,
        UnderlyingValue = 2,
        CurrentValue = 3,
    }
}
