/*
 * Event kinds numbered 0 to 8, UNKNOWN being zero.
 */
namespace IGSSdefines
{
    public enum EVENTTYPE
    {
        UNKNOWN = 0,
        SYS_PERIODICAL = 1,
        SYS_START = 2,
        SYS_LOGIN = 3,
        SYS_CONNECT = 4,
        SYS_STOPWRITE = 5,
        USR = 6,
        SYS_ERRPACKET = 7,
        SYS_ALARM = 8,
        /// <summary>
        /// LAST repeats SYS_ALARM's value 8, the highest in the enum.
        /// </summary>
        LAST = 8
    };
}
