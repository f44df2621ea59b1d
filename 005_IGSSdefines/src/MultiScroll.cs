/*
 * Two-state switch in which 0 means off and 1 means on.
 */
namespace IGSSdefines
{
    public enum MultiScroll
    {
        MULTISCROLL_OFF = 0,
        MULTISCROLL_ON = 1
    }
}
