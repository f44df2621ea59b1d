/*
 * Five status codes from 0 to 4, with NOTACTIVE as zero.
 */
namespace IGSSdefines
{
    public enum MNTSTATUS
    {
        NOTACTIVE = 0x0000,
        ACTIVE = 0x0001,
        ACKNOWLEDGED = 0x0002,
        ENDED = 0x0003,
        CREATE = 0x0004
    };
}
