/*
 * Gives three relative range positions as -1, 0 and 1.
 */
namespace ADOSrvr {
    [System.Runtime.InteropServices.GuidAttribute("705AFAC3-321C-4CC7-A876-F3B82A859730")]
    public enum RangeType {
        PrevRecs = -1,
        currecs = 0,
        nextrecs = 1,
    }
}
