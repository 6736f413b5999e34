/*
 * Transitions run from 0 to 2; EFX_TRANSITION_MAX equals PATTERN at 2.
 */
namespace TalsaZa
{
    public enum TransitionStyleEnum
    {
        EFX_TRANSITION_GRADIENT = 1,
        EFX_TRANSITION_MAX = 2,
        EFX_TRANSITION_NONE = 0,
        EFX_TRANSITION_PATTERN = 2
    }
}
