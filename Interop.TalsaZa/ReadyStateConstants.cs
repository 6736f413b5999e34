/*
 * Five states numbered 0 to 4 rise from uninitialized through loading, loaded and interactive to
 * complete.
 */
namespace TalsaZa
{
    public enum ReadyStateConstants
    {
        READYSTATE_COMPLETE = 4,
        READYSTATE_INTERACTIVE = 3,
        READYSTATE_LOADED = 2,
        READYSTATE_LOADING = 1,
        READYSTATE_UNINITIALIZED = 0
    }
}
