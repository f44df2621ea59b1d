/*
 * Thread message codes; named messages start at 101, with zero meaning unknown.
 */
namespace IGSSdefines
{
    public enum IGSSTHREADMSG
    {
        UNKNOWN = 0,
        _7TDRV_MSG_STOP = 101,
        PASS_ARG_TO_INSTANCE = 102
    }
}
